namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// Host添加的选项
    /// </summary>
    public class PickerModel
    {
       /// <summary>
       /// 主键
       /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 选项内容
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 根据传值来定，是否显示，而不是后台的Data，体现在编辑资料时，原有的选择数据将不显示。

        /// </summary>
        public string ShowValue { get; set; }
        /// <summary>
        /// 是否已经绑定
        /// </summary>
        public bool IsSelect { get; set; }
    }
}
