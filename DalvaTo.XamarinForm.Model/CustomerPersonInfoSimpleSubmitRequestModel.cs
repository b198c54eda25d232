using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 表示个人信息
    /// </summary>
    public class CustomerPersonInfoSimpleSubmitRequestModel
    {
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName{ get; set; }
        /// <summary>
        /// 工作
        /// </summary>
        public string job { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime Birthday { get; set; }
    }
}
