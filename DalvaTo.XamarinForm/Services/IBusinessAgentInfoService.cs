using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// 获取业务代办信息接口
    /// </summary>
    public interface IBusinessAgentInfoService
    {
        /// <summary>
        /// 获取业务代办信息列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        SplitPageResult<AgentBusinessInfoListResponseModel> GetAgentBusinessInfoList(
            AgentBusinessInfoListRequestModel model);
    }
}
