/*
 * Carries the recommended user's ID and an optional price, where a null Price is distinct from
 * zero.
 */
using System;

namespace DalvaTo.XamarinForm.Model
{
    public class  CustomerRecommendPublishModel
    {
        /// <summary>
        /// 推荐姐姐ID
        /// </summary>
        public int RecommendUserID { get; set; }
        /// <summary>
        /// 推荐价格
        /// </summary>
        public Nullable<decimal> Price { get; set; }
    }
}
