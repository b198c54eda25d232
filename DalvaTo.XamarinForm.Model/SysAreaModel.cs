namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 端曲表缓存实体
    /// </summary>
    public class SysAreaModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 标识
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 父级编号
        /// </summary>
        public int PID { get; set; }
    }
}
