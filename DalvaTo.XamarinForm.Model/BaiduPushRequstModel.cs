namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 客户端推送请求参数请求类
    /// </summary>
    public class BaiduPushRequstModel
    {
        /// <summary>
        /// 推送消息上用这个DataID
        /// </summary>
        public int DataID { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string strtitle { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string strcontent { get; set; }


     
    }
}
