namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// The token travels in the body together with the online flag.
    /// </summary>
    public class UpdateOnlineModel
    {
        /// <summary>
        /// 保存登录状态的TokenID
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 是否在线
        /// </summary>
        public bool Online { get; set; }

    }
}
