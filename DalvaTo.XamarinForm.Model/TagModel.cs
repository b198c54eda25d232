namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// A selectable tag, where IsSelect holds the choice alongside its display text.
    /// </summary>
    public class TagModel
    {
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelect { get; set; }
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; set; }
    }
}
