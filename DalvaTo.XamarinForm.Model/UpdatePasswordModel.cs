namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// Lower-case oldpass and newpass are the serialized key names.
    /// </summary>
    public class UpdatePasswordModel
    {
        /// <summary>
        /// 原始密码
        /// </summary>
        public string oldpass { get; set; }
        /// <summary>
        /// 新密码
        /// </summary>
        public string newpass { get; set; }
    }
}
