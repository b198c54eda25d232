using System;
using DalvaTo.XamarinForm.Model;
using SQLite;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 约唱订单实体
    /// </summary>
    public class DatingOrderModel
    {
        /// <summary>
        /// 响应类型
        /// </summary>
        public DatingDemandResponseType ResponseType { get; set; }
        /// <summary>
        /// 响应ID
        /// </summary>
        public int ResponsId { get; set; }
        /// <summary>
        /// 约唱需求ID
        /// </summary>
        public int DemandId { get; set; }
        /// <summary>
        /// 发布这个个人资料是否公开
        /// </summary>
        public bool IsPubPersnolInfo { get; set; }
        /// <summary>
        /// 约会类型
        /// </summary>
        public DatingType DatingType { get; set; }
        /// <summary>
        /// 约会地点
        /// </summary>
        public string DatingAddress { get; set; }
        /// <summary>
        /// 约会时间
        /// </summary>
        public DateTime DatingTime { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        [PrimaryKey]
        public int ID { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderID { get; set; }
        /// <summary>
        /// 需求方用户ID
        /// </summary>
        public int DemandCustomerUserID { get; set; }
        /// <summary>
        /// 响应方用户名称
        /// </summary>
        public string ResponseCustomerUserName { get; set; }
        /// <summary>
        /// 响应方用户ID
        /// </summary>
        public int ResponseCustomerUserID { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public OrderStatus Status { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        public OrderPayStatus PayStatus { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        public DateTime PayTime { get; set; }
        /// <summary>
        /// 约会开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 约会结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// 需求方是否已经评价
        /// </summary>
        public bool DemandHasRating { get; set; }
        /// <summary>
        /// 响应方是否已经评价
        /// </summary>
        public bool ResponseHasRating { get; set; }
        /// <summary>
        /// 服务者是否开始约唱
        /// </summary>
        public bool ResponseIsStart { get; set; }
        /// <summary>
        /// 服务者约唱开始时间
        /// </summary>
        public DateTime? ResponseStartTime { get; set; }
        /// <summary>
        /// 服务者是否结束约唱
        /// </summary>
        public bool ResponseIsEnd { get; set; }
        /// <summary>
        /// 服务者约唱结束时间
        /// </summary>
        public DateTime? ResponseEndTime { get; set; }
        /// <summary>
        /// 需求者是否结束约唱 
        /// </summary>
        public bool DemandIsEnd { get; set; }
        /// <summary>
        /// 需求者约唱结束时间
        /// </summary>
        public DateTime? DemandEndTime { get; set; }

    }
}
