/*
 * Sets up the shared map once it loads, showing its scale bar, starting location tracking and
 * zooming to 16, then recentres the map on each location fix while the static moved flag stays
 * false.
 */
using System;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class View1 : ContentPage
    {
        /// <summary>
        /// Static, so every View1 instance shares one value.
        /// </summary>
        private static bool moved;

        public View1()
        {
            InitializeComponent();
        }

        private async void Load()
        {
        }

        public void MapLoaded(object sender,EventArgs x)  
        {
            App.map.ShowScaleBar=true;
            InitLocationService();
            App.map.ZoomLevel = 16;
        }
        public void InitLocationService()
        {
            var ls = App.map.LocationService;
            ls.LocationUpdated += LocationService_LocationUpdated;
            ls.Failed += (_, e) =>
            {

            };
            ls.Start();
        }
        void LocationService_LocationUpdated(object sender, Xamarin.Forms.BaiduMaps.LocationUpdatedEventArgs e)
        {
            if(!moved)
            {
                App.map.Center= e.Coordinate;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning false lets the default back navigation go ahead.
            return false;
        }

    }
}
