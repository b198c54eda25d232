/*
 * Fetches a paged list of recommended users by passing the request model to a BaseService that
 * this service owns, under the GetRecommendUser API function type. Exceptions from that call reach
 * the caller unchanged.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    public class CustomerRecommendUserService : ICustomerRecommendUserService
    {
        BaseService _baseService;


        public CustomerRecommendUserService()
        {
            _baseService = new BaseService();
        }
        public SplitPageResult<CustomerRecommendUserResponseModel> GetRecommendUser(CustomerRecommendUserRequestModel model)
        {
            return _baseService.RequestAndResponse<CustomerRecommendUserRequestModel, SplitPageResult<CustomerRecommendUserResponseModel>>(model, XamarinForm.Model.EnumDefine.ApiFunctionType.GetRecommendUser);
        }
    }
}
