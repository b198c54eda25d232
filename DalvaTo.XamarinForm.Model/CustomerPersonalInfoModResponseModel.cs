namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 修改个人资料返回Model
    /// </summary>
   public class CustomerPersonalInfoModResponseModel
    {
        /// <summary>
        /// 修改状态
        /// </summary>
        public bool ModSatus { get; set; }
        /// <summary>
        /// 失败原因
        /// </summary>
        public string Msg { get; set; }

    }
}
