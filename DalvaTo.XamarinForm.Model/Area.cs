using SQLite;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 地区Model
    /// </summary>
    public class Area
    {
        /// <summary>
        /// 自增id
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_id")]
        public int ID { get; set; }
        /// <summary>
        /// 数据表ID北京1
        /// </summary>
        public int DateID { get; set; }
        /// <summary>
        /// 地区名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        ///上一个ID  北京0  东城区1
        /// </summary>
        public int PID { get; set; }
    }
}
