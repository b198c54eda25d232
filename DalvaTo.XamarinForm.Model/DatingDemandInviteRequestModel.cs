namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 需求邀请参数类
    /// </summary>
    public class DatingDemandInviteRequestModel
    {
        /// <summary>
        /// UID
        /// </summary>
        public int Uid { get; set; }
        /// <summary>
        /// 需求ID
        /// </summary>
        public int DemandId { get; set; }
    }
}
