using System;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 需求订单结束
    /// </summary>
    public  class DemandOrderEndModel
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderID { get; set; }
    }
    /// <summary>
    /// 需求订单结束
    /// </summary>
    public class DemandOrderEndResponseModel
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderID { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime  EndTime { get; set; }
        /// <summary>
        /// 需求方确认结束后到账时间
        /// </summary>
        public double MoneyLockTime { get; set; }
    }
}
