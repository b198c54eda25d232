namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 包间详情页,自动带到预约模块
    /// </summary>
    public class BusinessRoomDetailsModel
    {
        /// <summary>
        /// 包间ID,查包间详情
        /// </summary>
        public int roomID { get; set; }

        /// <summary>
        /// 预约模块传进来
        /// </summary>
        public DemandIDandResponseID DARid { get; set; }




    }
}
