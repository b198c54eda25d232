namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 客户获取需求、响应列表的实体
    /// </summary>
    public class MyOrderCenterRequestModel
    {
      

        /// <summary>
        /// 用户Id
        /// </summary>
        public int? Uid { get; set; }

        /// <summary>
        /// 分页信息
        /// </summary>
        public PageModel Page { get; set; }
        /// <summary>
        /// 订单中心查询类型
        /// </summary>
        public EnumDefine.OrderCenterOrderType OrderType { get; set; }

    }
}
