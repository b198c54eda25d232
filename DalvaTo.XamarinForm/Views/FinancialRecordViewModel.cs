/*
 * Fetches one page of financial records through a service resolved by DependencyService, using the
 * inherited SplitPageInfo paging values, then tags each record with an icon file name and a sign
 * for outgoing or incoming amounts.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    /// <summary>
    /// 财务记录
    /// </summary>
    public class FinancialRecordViewModel : ListViewModelBase<FinancialRecordModel, FinancialRecordRequestModel>
    {
        #region 数据展示

        protected override List<FinancialRecordModel> GetData(FinancialRecordRequestModel obj, out int totalRecordCount)
        {
            // The request must carry the current page index and size before the service call so
            // that only that page is returned.
            obj.Page.PageNum = this.SplitPageInfo.CurrentPageIndex;
            obj.Page.PageSize = this.SplitPageInfo.PageSize;
            var service = DependencyService.Get<IFinancialRecordService>();
            var dataresult = service.GetFinancialRecord(obj);
            totalRecordCount = dataresult.TotalRecordCount;
            string img; string symbol;
            foreach (var item in dataresult.Result)
            {
                // Any value other than Out is shown as incoming.
                if (item.InOrOut == EnumDefine.AmountInOrOut.Out)
                {
                    img = "financialrecord_out.png"; symbol = "-";
                }
                else
                {
                    img = "financialrecord_in.png"; symbol = "+";
                }
                item.InOrOutImg = img; item.InOrOutSymbol = symbol;
            }
            // The service's list is returned with its items changed in place.
            return dataresult.Result;
        }  
        #endregion
    }
}
