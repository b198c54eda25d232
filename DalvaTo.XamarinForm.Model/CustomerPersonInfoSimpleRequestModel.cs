namespace DalvaTo.XamarinForm.Model
{
	/// <summary>
	/// 显示个人资料简单Request
	/// </summary>
  public  class CustomerPersonInfoSimpleRequestModel
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int ID{ get; set; }

    }
}
