using System;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// Contract for Alipay payment and authorization; the result comes back through OnPayFinished,
    /// not a return value.
    /// </summary>
    public interface IPaymentService
    {
        /// <summary>
        /// 支付宝支付
        /// </summary>
        /// <param name="orderInfo"></param>
        void Alipay(string orderInfo);

        /// <summary>
        /// 支付成功之后的 token回调
        /// </summary>
        event EventHandler<AlipayResult> OnPayFinished;

        /// <summary>
        /// 支付宝认证
        /// </summary>
        /// <param name="authInfo"></param>
        void AliAuth(string authInfo);
    }
}
