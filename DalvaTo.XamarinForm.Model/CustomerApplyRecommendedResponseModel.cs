using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 收到推荐修改返回Model
    /// </summary>
    public class CustomerApplyRecommendedResponseModel
    {
        /// <summary>
        ///申请推荐返回值
        /// </summary>
        public bool ResponseResult { get; set; }
        /// <summary>
        /// 失败信息
        /// </summary>
        public String ResponseMessage { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public bool StatusResult { get; set; }
    }
}
