namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 查询需求前是否已经响应过
    /// </summary>
   public  class DemandHasResponseRequestModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int DemandId { get; set; }
    }
}
