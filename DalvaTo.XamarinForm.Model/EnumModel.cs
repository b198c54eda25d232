namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 枚举名称与值
    /// </summary>
    public class EnumModel
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public int Value { get; set; }
    }
}
