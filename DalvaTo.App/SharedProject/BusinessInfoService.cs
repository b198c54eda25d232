/*
 * Fetches a paged list of business entries from the server by handing the request model to a
 * BaseService that this service creates and owns, tagged with the BusinessInfo API function type.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    public class BusinessInfoService : IBusinessInfoService
    {
        BaseService _baseService;

        public BusinessInfoService()
        {
            _baseService = new BaseService();
        }

        public SplitPageResult<BusinessInfoListResponseModel> GetBusinessLst(BusinessInfoListRequest model)
        {
            // The request type and the paged result type are given as generic arguments, and
            // BaseService does the call. Any exception it raises reaches the caller unchanged,
            // because this method has no try block.
            return _baseService.RequestAndResponse<BusinessInfoListRequest, SplitPageResult<BusinessInfoListResponseModel>>(model, XamarinForm.Model.EnumDefine.ApiFunctionType.BusinessInfo);
        }

    }
}
