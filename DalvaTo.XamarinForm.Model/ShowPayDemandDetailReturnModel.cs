using System.Runtime.CompilerServices;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// Payment detail for a demand. NeedToPay is the remaining amount, carried as its own field
    /// beside Balance and TotalPrice.
    /// </summary>
    public class ShowPayDemandDetailReturnModel
    {
        public int DemandCustomerUserID { get; set; }
        /// <summary>
        /// 需求ID
        /// </summary>
        public int DemandID { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        public decimal Balance { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 支付剩余金额
        /// </summary>
        public decimal NeedToPay { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNo { get; set; }

        /// <summary>
        /// 支付宝所需订单字符串
        /// </summary>
        public string OrderString { get; set; }
        
    }


    /// <summary>
    /// Carries only the Alipay order string, which also appears on the detail reply.
    /// </summary>
    public class AlipayOrderStringModel {
        /// <summary>
        /// 支付宝所需订单字符串
        /// </summary>
        public string OrderString { get; set; }
    }
}
