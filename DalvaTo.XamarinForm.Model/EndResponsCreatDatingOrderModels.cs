using System.Collections.Generic;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 响应列表请求
    /// </summary>
    public class EndResponsCreatDatingOrderRequestModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int  Id { get; set; }
    }

      /// <summary>
      /// 响应列表响应
      /// </summary>
    public class EndResponsCreatDatingOrderResponseModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 需求状态
        /// </summary>
        public OrderStatus DatingDemandStatus { get; set; }

        /// <summary>
        /// 订单列表
        /// </summary>
        public List<DatingOrderModel> DatingOrderModels { get; set; }
    }
}
