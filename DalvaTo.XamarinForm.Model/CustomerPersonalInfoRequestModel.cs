namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 获取个人信息参数类
    /// </summary>
    public class CustomerPersonalInfoRequestModel
    {
        /// <summary>
        ///  请求人UID
        /// </summary>
        public int Uid  { get; set; }
        /// <summary>
        /// 个人资料是否获取审核状态 true 未审核 false 已通过
        /// </summary>
        public bool? FileAudit { get; set; }
    }
     
}
