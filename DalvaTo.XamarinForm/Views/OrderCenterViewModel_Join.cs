/*
 * Loads one page of MyJoinModel rows for the paged list base class by copying the current paging
 * state into the request and passing it to the order center service's MyJoin call.
 */
using System.Collections.Generic;
using AsNum.XFControls;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.ViewModels;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public class OrderCenterViewModel_Join : ListViewModelBase<MyJoinModel,MyOrderCenterRequestModel>
    {
        protected override List<MyJoinModel> GetData(MyOrderCenterRequestModel obj, out int totalRecordCount)
        {
            // Page number and size come from the base class's SplitPageInfo, so the service
            // returns only the page being shown.
            obj.Page.PageNum = SplitPageInfo.CurrentPageIndex;
            obj.Page.PageSize = SplitPageInfo.PageSize;

            SplitPageResult<MyJoinModel> data = DependencyService.Get<Services.IOrderCenterService>()
                .MyJoin(obj);

            totalRecordCount = data.TotalRecordCount;

            return data.Result;
        }
    }
}
