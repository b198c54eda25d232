/*
 * Supplies one page of recommended-user records to the list base class by copying the current
 * paging state into the request, querying the service resolved through DependencyService, and
 * returning the page with its total count.
 */
using System.Collections.Generic;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.ViewModels
{
    public class CustomerRecommendUserListPageViewModel : ListViewModelBase<CustomerRecommendUserResponseModel, CustomerRecommendUserRequestModel>
    {
        protected override List<CustomerRecommendUserResponseModel> GetData(CustomerRecommendUserRequestModel obj, out int totalRecordCount)
        {
            // Any paging values the caller already set on obj are overwritten.
            obj.Page.PageNum = SplitPageInfo.CurrentPageIndex;
            obj.Page.PageSize = SplitPageInfo.PageSize;
            var result = DependencyService.Get<ICustomerRecommendUserService>().GetRecommendUser(obj);
            totalRecordCount = result.TotalRecordCount;
            return result.Result;
        }
    }
}
