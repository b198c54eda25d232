/*
 * Declares one paged lookup returning recommended users in a SplitPageResult.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface ICustomerRecommendUserService
    {
        SplitPageResult<CustomerRecommendUserResponseModel> GetRecommendUser(CustomerRecommendUserRequestModel model);
    }
}
