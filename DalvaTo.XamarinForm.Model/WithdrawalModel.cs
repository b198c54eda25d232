namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// The outcome of a withdrawal request as a single flag.
    /// </summary>
    public class WithdrawalModel
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }
    }
    /// <summary>
    /// Withdrawal request. By the Binding comment, the account and RealName entered on this screen
    /// are bound only when Binding is true. RechargeType follows its enum comment, with 0 for
    /// WeChat and 1 for Alipay. The amount is a decimal, so cents stay exact. WithdrawalAlipayModel
    /// below repeats these fields with an id in place of Binding.
    /// </summary>
    public class WithdrawalRequstModel
    {
        /// <summary>
        /// 提现金额
        /// </summary>
        public decimal money { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public string AmountAccount { get; set; }

        /// <summary>
        /// 充值类型(0微信，1支付宝)
        /// </summary>
        public EnumDefine.CustomerRechargeType RechargeType { get; set; }
        /// <summary>
        /// 客户银行账户真实姓名
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// 绑定用户账户关系，是否传当前界面输入的账户密码绑定真实姓名
        /// </summary>
        public bool Binding { get; set; }
    }
    /// <summary>
    /// 消费记录请求Model
    /// </summary>
    public class WithdrawalAlipayModel
    {
        /// <summary>
        /// 提现id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 提现金额
        /// </summary>
        public decimal money { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public string AmountAccount { get; set; }
        /// <summary>
        /// 充值类型(0微信，1支付宝)
        /// </summary>
        public EnumDefine.CustomerRechargeType RechargeType { get; set; }
        /// <summary>
        /// 客户银行账户真实姓名
        /// </summary>
        public string RealName { get; set; }
    }
    /// <summary>
    /// 提现信息返回Model
    /// </summary>
    public class WithdrawModel {
        /// <summary>
        /// 提现中
        /// </summary>
        public WithdrawingModel Withdrawing { get; set; }
        /// <summary>
        /// 手续费
        /// </summary>
        public decimal SysPoundage { get; set; }
        /// <summary>
        /// 可用余额
        /// </summary>
        public decimal AbleBalance { get; set; }
        /// <summary>
        /// 账户名
        /// </summary>
        public int AccountID { get; set; }
        /// <summary>
        /// 账户余额
        /// </summary>
        public decimal AccountCurrent { get; set; }
    }
}
