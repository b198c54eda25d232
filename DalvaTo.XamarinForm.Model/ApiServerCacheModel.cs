namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// ApiController缓存类
    /// </summary>
    public class ApiServerCacheModel
    {

        /// <summary>
        /// Api方法类型
        /// </summary>
        public EnumDefine.ApiFunctionType FunctionType { get; set; }

        /// <summary>
        /// 传入方法参数
        /// </summary>
        public object Function { get; set; }
       
    }
}
