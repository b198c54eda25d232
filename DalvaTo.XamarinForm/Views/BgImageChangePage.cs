/*
 * Shows a page of background images stacked in rows of BgGrid, with the currently chosen image
 * highlighted. Tapping a row moves the highlight and sends that image name to the customer info
 * service as a background edit, then shows a message and pops the page. AddPics and BgImageClick
 * share _select, which holds the highlighted layout; it starts as a detached StackLayout, so the
 * first tap can reset its color without a null check.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class BgImageChangePage : AppBasePage
    {
        private readonly ICustomerInfoService _customerInfoService;
        BgViewModel _viewModel;

        string[] bgs = new string[] { "bgtesta.jpg", "bgtestb.jpg", "bgtestc.jpg" };

        private string _bgImage = "";
        private StackLayout _select = new StackLayout();
        public BgImageChangePage(string bgImage)
        {
            _customerInfoService = DependencyService.Get<ICustomerInfoService>();
            _bgImage = bgImage;
            InitializeComponent();
            AddPics();
        }

        BgRequestModel BgRequestModel()
        {
            return new BgRequestModel
            {
                MyBg = _bgImage
            };
        }

        public async void AddPics()
        {
            // Height is read only after this wait; a Xamarin.Forms page that has not been laid out
            // yet reports -1.
            await System.Threading.Tasks.Task.Delay(50);
            int y = 0;
            foreach (var item in bgs)
            {
                var layout = new StackLayout()
                {
                    BindingContext = item,
                    Padding = 5
                };

                var bg = new Image
                {
                    Source = item,
                    HeightRequest = this.Height / 3 - 13,
                };

                layout.Children.Add(bg);

                // Only the entry that equals the name passed to the constructor starts
                // highlighted; if none matches, _select stays the detached layout.
                if (item == _bgImage)
                {
                    _select = layout;
                    _select.BackgroundColor = Color.FromHex("#FFAEB9");
                }

                layout.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command((o) => { BgImageClick(layout); }),
                    CommandParameter = layout
                });

                // Column 0 and row y stack the images vertically in array order.
                BgGrid.Children.Add(layout, 0, y);
                y++;
            }
        }

        private async void BgImageClick(StackLayout layout)
        {
            // The old selection is reset before _select moves, so only one row stays highlighted.
            _select.BackgroundColor = Color.Black;
            _select = layout;
            _select.BackgroundColor = Color.FromHex("#FFAEB9");
            try
            {
                _customerInfoService.EditInfoElement(new EditInfoElementRequestModel
                {
                    EditElement = Model.EnumDefine.EditElement.Bg,
                    Values = new string[] { _select.BindingContext.ToString() }
                });
                _helper.ShowMessage("提交成功");
                // The page is popped only after EditInfoElement returns without throwing.
                PropertiesHelper.PopPage(this);
            }
            catch (System.Exception)
            {
            }
        }

        async void BgListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
        }
    }
}
