/*
 * Loads one page of agent business info by copying the current paging state into the request and
 * passing it to the business agent info service resolved through DependencyService.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using DalvaTo.XamarinForm.ViewModels;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.XamarinForm.Views
{
	public class AgentBusinessInfoListPageViewModel : ListViewModelBase<AgentBusinessInfoListResponseModel, AgentBusinessInfoListRequestModel>
	{
		protected override List<AgentBusinessInfoListResponseModel> GetData (AgentBusinessInfoListRequestModel obj, out int totalRecordCount)
		{
			// Each call overwrites the request's page number and size from SplitPageInfo, so any
			// paging values the caller set are ignored.
			obj.Page.PageNum = SplitPageInfo.CurrentPageIndex;
			obj.Page.PageSize = SplitPageInfo.PageSize;
			var list = DependencyService.Get<IBusinessAgentInfoService> ().GetAgentBusinessInfoList (obj);
			// The total comes from the service response and not from the length of the returned
			// page.
			totalRecordCount = list.TotalRecordCount;
			return list.Result;
		}
	}
}
