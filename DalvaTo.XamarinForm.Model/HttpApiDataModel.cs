using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 返回状态类
    /// </summary>
    public class HttpApiDataModel<T>
    {

        /// <summary>
        /// 返回状态 成功 或 失败
        /// </summary>
        public DataStatus Status { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 返回失败时的错误说明0-参数为空 1-参数错误 2-数据查询错误 3-令牌不合法 4-请登录
        /// </summary>
        public FaileType Code { get; set; }
        /// <summary>
        /// 返回的数据
        /// </summary>
        public T Data { get; set; }
        /// <summary>
        /// 总数
        /// </summary>
        public int Total { get; set; }
        /// <summary>
        /// 返回的token 只有需要保持状态时才返回
        /// </summary>
        public string Token { get; set; }
    }
    /// <summary>
    /// 接口返回枚举
    /// </summary>
    public enum  DataStatus
    {
        /// <summary>
        /// 0 is success; on 1 read Code and Message for the reason.
        /// </summary>
        成功 = 0,
        失败 = 1,
        Success = 成功, Unsuccess = 失败
    }
}
