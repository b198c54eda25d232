namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// Both coordinates are nullable, so an update may carry neither or just one.
    /// </summary>
    public class UpdateMapLocationModel
    {
        /// <summary>
        /// 经度
        /// </summary>
        public decimal? Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public decimal? Latitude { get; set; }

    }
}
