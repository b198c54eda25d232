using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 获取商户列表请求model
    /// </summary>
    public class AgentBusinessInfoListRequestModel
    {
        /// <summary>
        /// 代理ID
        /// </summary>
        public int AgentId
        {
            // Identifies the agent whose businesses are listed, together with the paging, name
            // keyword and area filters below.
            get;
            set;
        }
        /// <summary>
        /// 分页
        /// </summary>
        public PageModel Page
        {
            get;
            set;
        }
        /// <summary>
        /// 搜索关键字
        /// </summary>
        public String BusinessName
        {
            get;
            set;
        }
        /// <summary>
        /// 地区ID
        /// </summary>
        public int? AreaID
        {
            // Nullable so a request can leave the area out; a plain int would always send 0.
            get;
            set;
        }
    }
}
