/*
 * Builds a help list page. The constructor fills an observable collection with six generated
 * entries and binds it to HelpListView. Tapping a row pushes a content page, through
 * App.mainPage's navigation stack, that shows the entry's title and text.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	//HelpAndFeedback.xaml
public partial class HelpAndFeedback : ContentPage
	{

        public ObservableCollection<HelpInfo> list;
        
		 
		public class HelpInfo
		{
            public int ID { get; set; }

            public string HelpTitle { get; set; }

            public string HelpContent { get; set; }
        }
        public HelpAndFeedback()
		{
			InitializeComponent();
		    list = new ObservableCollection<HelpInfo>();
		    for (int i = 0; i < 6; i++)
		    {
		        // For i = 2 the content is "2" repeated 13 times, the title is "Test2" and the ID
		        // is 3, so IDs run from 1 to 6.
		        this.list.Add( new HelpInfo() { HelpContent = i.ToString() + i.ToString() + i.ToString() + i.ToString() + i.ToString() + i.ToString() + i.ToString() + i.ToString() + i.ToString() + i.ToString() + i.ToString() + i.ToString() + i.ToString(), HelpTitle = ("Test" + i), ID = i + 1 });
		    }
		    // This must follow InitializeComponent, which creates HelpListView from the XAML.
		    HelpListView.ItemsSource = list;
		}
        /// <summary>
        /// 单个cell的点击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Cell_OnTapped(object sender, ItemTappedEventArgs e)
        {
            HelpInfo info = e.Item as HelpInfo;
            await App.mainPage.Navigation.PushAsync(new HelpAndFeedbackContent(info.HelpTitle,info.HelpContent));
       }


	}
}
