/*
 * Shows one month's financial records and a picker for choosing the month. The constructor points
 * the request model at the current month and hands it to the list's view model. Tapping the time
 * label toggles the picker, which TimeClick fills with months from the user's creation month up to
 * now. Picking a month rewrites the same request model and reloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	public partial class FinancialRecord : ContentPage
	{
		private FinancialRecordRequestModel model = new FinancialRecordRequestModel();
		private IFinancialRecordService _service = DependencyService.Get<IFinancialRecordService>();
		private ObservableCollection<FinancialRecordModel> record = new ObservableCollection<FinancialRecordModel>();
		private string inOrOutImg;
		private string inOrOutSymbol;
		FinancialRecordUserCreateTimeModel userCreateTime = null;
		private List<FinancialRecordModel> list = null;
		private FinancialRecordViewModel _viewModel;

		public FinancialRecord()
		{
			InitializeComponent();
			// Read once here, then used by TimeClick as the earliest month each time the picker
			// opens.
			userCreateTime = _service.GetFinancialRecordUserCreateTime();
			timeClick.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command((o) =>
				{
					TimeList.IsVisible = !TimeList.IsVisible;
					TimeClick(DateTime.Now);
				}),
				CommandParameter = timeClick
			});
			model.Month = DateTime.Now.Month;
			model.Year = DateTime.Now.Year;
			model.Page = new PageModel();
			// The list's binding context must already be a FinancialRecordViewModel, or this cast
			// throws; this instance serves every later reload.
			_viewModel = (FinancialRecordViewModel)RecordListView.BindingContext;
			_viewModel.RetrieveData(model);
			RecordListView.ItemAppearing += _viewModel.ListView_ItemAppearing;
		}

		/// <summary>
		/// Builds month labels newest first, from paraTime back to the creation month. With
		/// creation in November 2022 and paraTime in March 2024 it gives March to January 2024, all
		/// of 2023, then December and November 2022.
		/// </summary>
		void TimeClick(DateTime paraTime)
		{
			int firstYear = userCreateTime.Year;
			int firstMonth = userCreateTime.Month;
			int endYear = paraTime.Year;
			int endMonth = paraTime.Month;

			int number = endYear - firstYear;

			ObservableCollection<DateView> dateList = new ObservableCollection<DateView>();

			if (number > 0)
			{
				for (int i = 0; i <= number; i++)
				{
					if (i == number)
					{
						// The oldest year stops at the creation month instead of January.
						for (int j = 12; j >= firstMonth; j--)
						{
							dateList.Add(new DateView
							{
								DateString = (endYear - i) + "年" + j + "月"
							});
						}
					}
					else
					{
						// The current year starts at its own month; years in between start at
						// December.
						for (int j = i == 0 ? endMonth : 12; j >= 1; j--)
						{
							dateList.Add(new DateView
							{
								DateString = (endYear - i) + "年" + j + "月"
							});
						}
					}
				}
			}
			else
			{
				// Same year: only the months from now back to the creation month.
				for (int j = endMonth; j >= firstMonth; j--)
				{
					dateList.Add(new DateView
					{
						DateString = endYear + "年" + j + "月"
					});
				}
			}

			TimeList.ItemsSource = dateList;
		}

		void ListView_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// The tapped label is parsed back into a year and month, so the label text built in
			// TimeClick must keep the year-年-month-月 form.
			DateTime dd = DateTime.ParseExact(((DateView)e.Item).DateString, "yyyy'年'M'月'", CultureInfo.InvariantCulture);
			model.Year = dd.Year;
			model.Month = dd.Month;
			TimeList.IsVisible = false;
			LabelTime.Text = model.Year + "年" + model.Month + "月";
			_viewModel.RetrieveData(model);
		}

		/// <summary>
		/// Tapping any record closes an open picker.
		/// </summary>
		void RecordView_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (TimeList.IsVisible)
			{
				TimeList.IsVisible = false;
			}
		}
	}
}
