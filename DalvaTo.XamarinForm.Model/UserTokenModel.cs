using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// TimeOut is not nullable, so every token comes with an expiry value. UserType follows the
    /// numbering in its comment.
    /// </summary>
    public class UserTokenModel
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UID { get; set; }

        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 用户类型：0就是普通客户、1是普通客服、2是VIP客服
        /// </summary>
        public EnumDefine.UserType UserType { get; set; }

        /// <summary>
        /// Token超时时间
        /// </summary>
        public DateTime TimeOut { get; set; }
       
    }
}
