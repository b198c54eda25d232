/*
 * Exposes the agent business list request through IBusinessAgentInfoService by delegating to
 * BaseService.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    public class BusinessAgentInfoService : IBusinessAgentInfoService
    {
        private BaseService _baseService;
        public BusinessAgentInfoService()
        {
            _baseService = new BaseService();
        }
        public SplitPageResult<AgentBusinessInfoListResponseModel> GetAgentBusinessInfoList(AgentBusinessInfoListRequestModel model)
        {
            // The result is a paged list. It can be null if the request fails, or an empty
            // instance if the device is offline or the call takes over 3 seconds.
            return _baseService.RequestAndResponse<AgentBusinessInfoListRequestModel, SplitPageResult<AgentBusinessInfoListResponseModel>>(model, ApiFunctionType.AgentBusinessInfoList);
        }
    }
}
