/*
 * Loads one page of customer demand rows for the base list view model, using a service resolved
 * from Xamarin.Forms DependencyService.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public class DemandListPageViewModel : ListViewModelBase<DemandSercheResponseModel, DemandSercheRequestTableModel>
    {
        protected override List<DemandSercheResponseModel> GetData(DemandSercheRequestTableModel obj, out int totalRecordCount)
        {
            // The paging values from SplitPageInfo replace any that the caller set, and obj.Page
            // must not be null.
            obj.Page.PageNum = SplitPageInfo.CurrentPageIndex;
            obj.Page.PageSize = SplitPageInfo.PageSize;
            var data = DependencyService.Get<ICustomerDemandService>().GetDemandTableList(obj);
            // The total across all pages goes back through the out parameter, while only the
            // current page's rows are returned.
            totalRecordCount = data.TotalRecordCount;
            return data.Result;
        }
    }
}
