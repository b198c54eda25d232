/*
 * Shows an RSS feed list; tapping an item hides the list and opens the item's link in a web view,
 * and the back button swaps the two layouts back.
 */
using DalvaTo.XamarinForm.Model;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	public partial class Test_BrireNia : ContentPage
	{
		public Test_BrireNia()
		{
			InitializeComponent();

			var viewModel = new RssFeedViewModel();
			rssLayout.BindingContext = viewModel;
		}

		void OnListViewItemSelected(object sender, SelectedItemChangedEventArgs args)
		{
			// Clearing the selection below re-raises this event with a null item, which this check
			// ignores; it also lets the same item be tapped again.
			if (args.SelectedItem != null)
			{
				((ListView)sender).SelectedItem = null;
				RssItemViewModel viewModel = (RssItemViewModel)args.SelectedItem;
				webView.Source = viewModel.Link;

				rssLayout.IsVisible = false;
				webLayout.IsVisible = true;
			}
		}

		void OnBackButtonClicked(object sender, System.EventArgs args)
		{
			webLayout.IsVisible = false;
			rssLayout.IsVisible = true;
		}
	}
}
