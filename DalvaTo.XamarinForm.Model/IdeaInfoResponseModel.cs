namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 意见反馈返回参数
    /// </summary>
    public class IdeaInfoResponseModel
    {
        /// <summary>
        /// 成功为 True
        /// </summary>
        public bool Ok { get; set; }
        /// <summary>
        /// 错误消息
        /// </summary>
        public string msg { get; set; }

    }
}
