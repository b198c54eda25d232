namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 客户端把ID提交到服务端 返回类
    /// </summary>
    public class BaiduPushBool
    {
        /// <summary>
        /// 是否上成功
        /// </summary>
        public bool OK { get; set; }
    }
}
