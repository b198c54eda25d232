/*
 * Fetches one page of business info and reports the total record count through the out parameter.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public class BusinessInfoListPageViewModel : ListViewModelBase<BusinessInfoListResponseModel, BusinessInfoListRequest>
    {
        protected override List<BusinessInfoListResponseModel> GetData(BusinessInfoListRequest obj, out int totalRecordCount)
        {
            // The current page index and size from SplitPageInfo overwrite whatever the caller put
            // in obj.Page, so the request always follows the view model's paging state.
            obj.Page.PageNum = SplitPageInfo.CurrentPageIndex;
            obj.Page.PageSize = SplitPageInfo.PageSize;
            var result = DependencyService.Get<IBusinessInfoService>().GetBusinessLst(obj);
            totalRecordCount = result.TotalRecordCount;
            return result.Result;
        }
    }
}
