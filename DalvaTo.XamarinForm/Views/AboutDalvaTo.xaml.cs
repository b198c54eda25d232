/*
 * Builds an about page whose constructor reads commission settings through a dependency service
 * and writes them, with the app version, into two labels.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
	public partial class AboutDalvaTo : ContentPage
	{
        ISysParaService _sysParaService;
		public AboutDalvaTo ()
		{
			// Must run first, since it creates the profit and version labels written below.
			InitializeComponent ();
            _sysParaService = DependencyService.Get<ISysParaService>();
            ProfitModel profit = _sysParaService.GetProfit();
            this.profit.Text = $"4、成为介绍人，推荐朋友成为平台用户，享受该用户每单消费佣金的{profit.RecommendExpense}；推荐朋友成为歌手，享受每单提成佣金的{profit.RecommendIncome}。";
            this.version.Text = "约唱吧V" + App.Versions;
        }
	}
}
