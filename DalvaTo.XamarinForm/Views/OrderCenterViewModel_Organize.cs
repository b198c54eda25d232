/*
 * Loads one page of MyOrganizedModel rows for the paged list base class by copying the current
 * page index and size into the request and calling the order center service's MyOrganized method.
 */
using System.Collections.Generic;
using AsNum.XFControls;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.ViewModels;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public class OrderCenterViewModel_Organize : ListViewModelBase<MyOrganizedModel, MyOrderCenterRequestModel>
    {
        protected override List<MyOrganizedModel> GetData(MyOrderCenterRequestModel obj, out int totalRecordCount)
        {
            obj.Page.PageNum = SplitPageInfo.CurrentPageIndex;
            obj.Page.PageSize = SplitPageInfo.PageSize;

            SplitPageResult<MyOrganizedModel> data = DependencyService.Get<Services.IOrderCenterService>()
                .MyOrganized(obj);

            // The total is passed out separately because Result holds only the current page, not
            // every matching record.
            totalRecordCount = data.TotalRecordCount;

            return data.Result;
        }
    }
}
