namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 编辑成功
    /// </summary>
   public class CustomerPersonInfoSimpleSubmitResponseModel
    {
        /// <summary>
        /// 是否编辑成功
        /// </summary>
        public bool status{ get; set; }
        /// <summary>
        /// 返回提示信息
        /// </summary>
        public string msg { get; set; }
    }
}
