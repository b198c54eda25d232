/*
 * Fetches one page of room orders from the order center service for the paged list base class,
 * then gives each order a DeleteBtnModel that decides whether its charge-back button appears.
 */
using System;
using System.Collections.Generic;
using AsNum.XFControls;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.ViewModels;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public class OrderCenterViewModel_RoomOrder : ListViewModelBase<RoomOrderModel, MyOrderCenterRequestModel>
    {
        protected override List<RoomOrderModel> GetData(MyOrderCenterRequestModel obj, out int totalRecordCount)
        {
            obj.Page.PageNum = SplitPageInfo.CurrentPageIndex;
            obj.Page.PageSize = SplitPageInfo.PageSize;

            SplitPageResult<RoomOrderModel> data = DependencyService.Get<Services.IOrderCenterService>()
                .RoomOrder(obj);

            totalRecordCount = data.TotalRecordCount;

            foreach (RoomOrderModel room in data.Result)
            {
                bool showCharge = true;
                if (room.EndTime.HasValue)
                {
                    // The charge-back window lasts RoomOrderLockTime hours past EndTime, so an
                    // order ending at 10:00 with a lock time of 2 allows charge-back until 12:00
                    // local time; with no EndTime the window stays open.
                    showCharge = DateTime.Now < room.EndTime.Value.AddHours(room.RoomOrderLockTime);
                }
                // The button shows only if no charge-back was applied for, the order isn't UnPay
                // and the window is still open.
                room.ChargeBackInfo = new DeleteBtnModel
                {
                    DemandId = room.OrderId,
                    IsShowBtn =
                        !room.IsApplyChargeBack && room.PayStatus != OrderPayStatus.UnPay && showCharge
                };
            }

            return data.Result;
        }
    }
}
