/*
 * Fills a list view with twenty generated user records and shows an alert with a record's name
 * when a row is tapped. The constructor builds the list once and binds it; the tap handler casts
 * the tapped item back to a user record.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class ListViewPage : ContentPage
    {
        private List<UserInfo> users;
        public ListViewPage()
        {
            InitializeComponent();

            users = new List<UserInfo>();
            // For example, i = 3 gives Name_3, Age 3 and the second sex string, since 3 is odd.
            for (int i = 0; i < 20; i++)
                users.Add(new UserInfo()
                {
                    ImageUrl = "myphoto.jpg",
                    Name = string.Format("Name_{0}", i),
                    Sex = i % 2 == 0 ? "男" : "nv",
                    Age = i
                });

            ListView.ItemsSource = users;
        }

        private void ListView_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            var user = e.Item as UserInfo;
            // The alert's task is not awaited, so the handler returns before the alert is closed.
            DisplayAlert("test",user.Name,"cancel");
        }

        public class UserInfo
        {
            public string ImageUrl { get; set; }
            public string Name { get; set; }
            public string Sex { get; set; }
            public int Age { get; set; }
        }
    }
}
