namespace DalvaTo.XamarinForm.Model
{
#if REPEATED_MODEL // DataStatus is built from HttpApiDataModel.cs; this repeat stays out of the build
    /// <summary>
    /// 数据返回状态
    /// </summary>
    public enum DataStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        成功=0,

        /// <summary>
        /// 失败
        /// </summary>
        失败=1
    }
#endif


   /// <summary>
   /// 页面跳转记录器
   /// </summary>
    public static class JStatuClass 
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public static int demandId;

        /// <summary>
        /// 用户ID
        /// </summary>
        public static int Uid;

        /// <summary>
        /// 总价
        /// </summary>
        public static int Total;

        /// <summary>
        ///  浏览器url
        /// </summary>
        public static string WebViewUrl;

    }
}
