namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 用户图片位置
    /// </summary>
    public class PictureLocation
    {
        /// <summary>
        /// 头像裁剪的起点
        /// </summary>
        public double StartX { get; set; }
        /// <summary>
        /// 裁剪头像起点
        /// </summary>
        public double StartY { get; set; }
        /// <summary>
        /// 头像裁剪终点
        /// </summary>
       public double EndX { get; set; }
        /// <summary>
        /// 头像裁剪终点
        /// </summary>
       public double EndY { get; set; }
    }
}
