namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// Value stays null when the client sends nothing, so check it before iterating.
    /// </summary>
    public class PickerRequestModel
    {
        /// <summary>
        /// 编辑元素类型
        /// </summary>
        public EnumDefine.EditElement EditElement { get; set; }
        /// <summary>
        /// 由客户端传过来的值。如果啥也没有就是null
        /// </summary>
        public string[] Value { get; set; }
        /// <summary>
        /// 无性别偏好
        /// </summary>
        public EnumDefine.Sex NoSex { get; set; }
    }
}
