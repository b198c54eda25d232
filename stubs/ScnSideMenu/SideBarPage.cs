// Stand-in for the ScnSideMenu library (ScnSideMenu.Forms side-bar page), which no package registry
// serves here. Only the members the app calls. The page's Content is a row of the left panel (shown
// while IsShowLeftPanel) and ContentLayout, so a view added to ContentLayout has the page three
// parents up (view -> ContentLayout -> row -> page), as MainPage's menu button expects.
using Xamarin.Forms;

namespace ScnSideMenu.Forms
{
    public enum PanelSetEnum { psLeft, psRight, psLeftRight }

    public class SideBarPage : ContentPage
    {
        public SideBarPage(PanelSetEnum panelSet)
        {
            LeftPanel = new SidePanel { IsVisible = false };
            ContentLayout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0, Children = { LeftPanel, ContentLayout } };
        }

        public StackLayout ContentLayout { get; }

        public SidePanel LeftPanel { get; }

        public double LeftPanelWidth
        {
            get { return LeftPanel.WidthRequest; }
            set { LeftPanel.WidthRequest = value; }
        }

        public bool IsShowLeftPanel
        {
            get { return LeftPanel.IsVisible; }
            set { LeftPanel.IsVisible = value; }
        }
    }

    public class SidePanel : ContentView
    {
        /// <summary>Puts view in the panel, inside a ScrollView when scrollable.</summary>
        public void AddToContext(View view, bool scrollable)
        {
            Content = scrollable ? new ScrollView { Content = view } : view;
        }
    }
}
