using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 日志类
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        public string Action { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string CreatorLoginName { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string IpAddress { get; set; }
        /// <summary>
        /// 操作详细
        /// </summary>
        public string Detail { get; set; }


    }
}
