namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// app客户端参数请求类
    /// </summary>
    public class AppApiMethodModel<T>
    {
        /// <summary>
        /// app方法类型
        /// </summary>
        public EnumDefine.ApiFunctionType FunctionType { get; set; }

        /// <summary>
        /// 登录成功后保存的token，全局统一的东西，不支付多个表现。
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        ///参数
        /// </summary>
        public T Para { get; set; }

    }
}
