namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// api对service的请求类
    /// </summary>
    public class ApiToServiceParaModel
    {
        /// <summary>
        /// 请求service的参数json
        /// </summary>
        public string Para { get; set; }
        /// <summary>
        /// 用户id,不过登录状态时为0
        /// </summary>
        public int Uid { get; set; } 
    }
}
