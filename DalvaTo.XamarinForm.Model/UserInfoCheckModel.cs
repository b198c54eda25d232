namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// API不需要参数
    /// </summary>
    public class UserInfoCheckRequestModel
    {
    }
    

    /// <summary>
    /// API返回实体
    /// </summary>
    public class UserInfoCheckResponseModel
    {
    
        /// <summary>
        /// Whether the profile data has been checked, alongside the video and head image flags.
        /// </summary>
        public bool DataIsChecked { get; set; }
       /// <summary>
       /// 用户认证视频上传状态
       /// </summary>
        public bool VideoIsChecked { get; set; }
        /// <summary>
        /// 头像是否已经被审核
        /// </summary>
        public bool HeadIsChecked { get; set; }

    }
}
