/*
 * Collects the fields of a new singer-booking demand, checks them and sends them to the demand
 * service to be published. The constructor reads the recommended singer's ID and price from stored
 * properties and loads system parameters. It then posts UI setup to the main thread: the
 * dating-type panels, event wiring, sex-filtered style and work pickers, and the height picker.
 * Time and address are chosen on other pages and passed back through StaticVariable, which
 * OnAppearing shows on return and SubmitClick reads. On success the shared StaticVariable fields
 * are reset and the page is popped.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class DemandPublish_NewPage : ContentPage
    {
        readonly ICustomerDemandService _customerDemandService;
        readonly ISysParaService _sysParaService;
        /// <summary>
        /// Starts as the constructor argument; AAyueClick and MFyueClick overwrite it, so the
        /// submitted type is whichever button was tapped last.
        /// </summary>
        private DatingType _datingType;
        private IHelperService _helperService;
        /// <summary>
        /// Request object shared by all handlers; focus and selection handlers fill parts of it,
        /// and SubmitClick overwrites most fields just before sending.
        /// </summary>
        private CustomerDatingDemanCreatRequestdModel model = new CustomerDatingDemanCreatRequestdModel();
        /// <summary>
        /// System parameter groups, found by Type (Style, Work, Height, GetCondition).
        /// GetCondition's first entry is the price threshold for enabling singer filters.
        /// </summary>
        private List<SysParaResponseModel> sysList = new List<SysParaResponseModel>();
        /// <summary>
        /// Makes OnAppearing skip its refresh on the first showing, so it only runs after returning
        /// from the time or address pages.
        /// </summary>
        private bool firstIn = true;

        private int _recommendUserID;//所推荐的歌手ID
        private decimal _price;//歌手赴约价

        /// <summary>
        /// Reading the two stored values and then setting them to 0 makes a recommendation apply to
        /// one page instance only; the next page opened without one sees 0 and treats it as a plain
        /// demand.
        /// </summary>
        public DemandPublish_NewPage(DatingType datingType)
        {
            InitializeComponent();


            _helperService = DependencyService.Get<IHelperService>();
            _customerDemandService = DependencyService.Get<ICustomerDemandService>();
            _sysParaService = DependencyService.Get<ISysParaService>();


            _recommendUserID = PropertiesHelper.Get<int>("_RecommendUserID");//获取歌手ID
            _price = PropertiesHelper.Get<decimal>("_Price");//获取歌手赴约价
            PropertiesHelper.Set<int>("_RecommendUserID", 0);//清空上次存储的歌手ID
            PropertiesHelper.Set<decimal>("_Price", 0);//清空上次存储的歌手赴约价

            // Loaded synchronously before UI setup, because the picker fill methods and the
            // threshold lookups all search this list.
            sysList = _sysParaService.GetSysparaForDemandCondition(AppEnumDefine.GetSysParaType.GetSex);
          
            // The Task only posts work back to the main thread, so control setup runs after the
            // constructor returns but still on the UI thread, as Xamarin.Forms requires for view
            // changes.
            new Task(() =>
            {

                Device.BeginInvokeOnMainThread(() =>
                {
                    _datingType = datingType;

                    InitYueType();

                    AllEventInit();

                    InitFilterCondition();
                    // Address is cleared on each new page so SubmitClick cannot reuse an address
                    // picked for an earlier demand.
                    StaticVariable.BusinessAddress = "";//每次加载本页，清空订单的地址，防止订单地址传递
                });




            }).Start();
        }

        /// <summary>
        /// 初始化约的方式
        /// </summary>
        private void InitYueType()
        {
            // Dan shows the FFYue panel; every other type shows the OtherYue panel with the AA and
            // Mingfu buttons.
            if (_datingType == DatingType.Dan)
            {
                FFYue.IsVisible = true;
                OtherYue.IsVisible = false;
            }
            else
            {
                FFYue.IsVisible = false;
                OtherYue.IsVisible = true;
            }
        }
        /// <summary>
        /// Wires every input handler, then applies defaults. It must run before InitFilterCondition
        /// in the constructor's posted block.
        /// </summary>
        private void AllEventInit()
        {          

            //Num
            Num.Focused += NumFocused;
            Num.Unfocused += NumUnfocused;

            Price.Focused += PriceFocused;
            Price.Unfocused += PriceUnfocused;
            Price.TextChanged += TotalPrice_TextChanged;

            // The picker page reports its choice through StaticVariable.MyDateTime, which
            // OnAppearing displays when this page is shown again.
            DatingTimeStack.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) =>
                {
                    PropertiesHelper.PushPage(this, new DataTimePicker());
                }),
                CommandParameter = DatingTimeStack,
            });

            // BusinessInfoListPage is expected to set StaticVariable.BusinessAddress, which
            // SubmitClick requires to be non-empty.
            DatingAddressStack.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async (o) =>
                {
                    await Navigation.PushAsync(new BusinessInfoListPage(EnumDefine.Page.BusinessOrderPage));//选择地点
                }),
                CommandParameter = DatingAddressStack,
            });

            submit.Clicked += SubmitClick;

            AAyue.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => AAyueClick()),
                CommandParameter = AAyue,
            });

            MFyue.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => MFyueClick()),
                CommandParameter = MFyue,
            });
            male.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => MaleSelectClick()),
                CommandParameter = male,
            });
            famale.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => FamaleSelectClick()),
                CommandParameter = famale,
            });
            unknowSex.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => UnknowSexSelectClick()),
                CommandParameter = unknowSex,
            });
            sub.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => SubNum()),
                CommandParameter = sub
            });
            add.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => AddNum()),
                CommandParameter = add
            });

            // Female is the default filter, so the style and work pickers are filled before the
            // user taps anything. Non-Dan types also default to AA.
            FamaleSelectClick();//默认选中女，仅是为了触发相应的选择事件
            if (_datingType != DatingType.Dan)
                AAyueClick();//两个默认值，用户直接选择

            
        }

        /// <summary>
        /// AA and Mingfu act as a two-button toggle: highlight one, reset the other, hide the price
        /// row and record the type.
        /// </summary>
        private void AAyueClick()
        {
            AAyue.BackgroundColor = Color.FromHex("#ff4654");
            AAyue.TextColor = Color.White;
            MFyue.BackgroundColor = Color.White;
            MFyue.TextColor = Color.Black;
            PriceStack.IsVisible = false;
            _datingType = DatingType.AADouble;
        }

        private void MFyueClick()
        {
            MFyue.BackgroundColor = Color.FromHex("#ff4654");
            MFyue.TextColor = Color.White;
            AAyue.BackgroundColor = Color.White;
            AAyue.TextColor = Color.Black;
            PriceStack.IsVisible = false;
            _datingType = DatingType.Mingfu;
        }

        /// <summary>
        /// Selecting male highlights its button, resets the other two, and rebuilds the style and
        /// work pickers with "不限" first, dropping entries tagged as female-only.
        /// </summary>
        private void MaleSelectClick()
        {
            male.BackgroundColor = Color.FromHex("#ff4654");
            male.TextColor = Color.White;

            famale.BackgroundColor = Color.White;
            famale.TextColor = Color.Black;

            unknowSex.BackgroundColor = Color.White;
            unknowSex.TextColor = Color.Black;

            model.sex = Sex.male;
            style.Items.Clear();
            style.Items.Add("不限");

            var style_list = sysList.Find(o => o.Type == SysParaType.Style).Para;
            if (style_list != null && style_list.Any())
            {
                foreach (var sys in style_list)
                {
                    // Remark holds the sex an entry belongs to as integer text. An entry whose
                    // Remark parses to (int)Sex.famale is skipped here, while entries tagged male
                    // or any other value stay. Non-integer Remark text makes int.Parse throw.
                    if (int.Parse(sys.Remark) != (int)Sex.famale)
                        style.Items.Add(sys.Value);
                }
            }

            work.Items.Clear();
            work.Items.Add("不限");
            var work_list = sysList.Find(o => o.Type == SysParaType.Work).Para;
            if (work_list != null && work_list.Any())
            {
                foreach (var sys in work_list)
                {
                    if (int.Parse(sys.Remark) != (int)Sex.famale)
                        work.Items.Add(sys.Value);
                }
            }

            // Resetting to index 0 selects "不限", so a previous selection never survives a sex
            // change.
            style.SelectedIndex = 0;
            work.SelectedIndex = 0;
            height.SelectedIndex = 0;

        }

        /// <summary>
        /// Mirror of MaleSelectClick: entries whose Remark equals (int)Sex.male are skipped.
        /// </summary>
        private void FamaleSelectClick()
        {
            famale.BackgroundColor = Color.FromHex("#ff4654");
            famale.TextColor = Color.White;

            male.BackgroundColor = Color.White;
            male.TextColor = Color.Black;

            unknowSex.BackgroundColor = Color.White;
            unknowSex.TextColor = Color.Black;

            model.sex = Sex.famale;

            style.Items.Clear();
            style.Items.Add("不限");
            
            var style_list = sysList.Find(o => o.Type == SysParaType.Style).Para;
            if (style_list != null && style_list.Any())
            {
                foreach (var sys in style_list)
                {
                    if(int.Parse(sys.Remark) != (int)Sex.male)
                        style.Items.Add(sys.Value);
                }
            }

            work.Items.Clear();
            work.Items.Add("不限");
            var work_list = sysList.Find(o => o.Type == SysParaType.Work).Para;
            if (work_list != null && work_list.Any())
            {
                foreach (var sys in work_list)
                {
                    if (int.Parse(sys.Remark) != (int)Sex.male)
                        work.Items.Add(sys.Value);
                }
            }

            style.SelectedIndex = 0;
            work.SelectedIndex = 0;
            height.SelectedIndex = 0;
           
        }

        /// <summary>
        /// No sex is chosen, so no entry is filtered out; every style and work value is listed
        /// after "不限".
        /// </summary>
        private void UnknowSexSelectClick()
        {
            famale.BackgroundColor = Color.White;
            famale.TextColor = Color.Black;

            male.BackgroundColor = Color.White;
            male.TextColor = Color.Black;

            unknowSex.BackgroundColor = Color.FromHex("#ff4654");
            unknowSex.TextColor = Color.White;

            model.sex = Sex.not;

            style.Items.Clear();
            style.Items.Add("不限");

            var style_list = sysList.Find(o => o.Type == SysParaType.Style).Para;
            if (style_list != null && style_list.Any())
            {
                foreach (var sys in style_list)
                {
                    style.Items.Add(sys.Value);
                }
            }

            work.Items.Clear();
            work.Items.Add("不限");
            var work_list = sysList.Find(o => o.Type == SysParaType.Work).Para;
            if (work_list != null && work_list.Any())
            {
                foreach (var sys in work_list)
                {
                    work.Items.Add(sys.Value);
                }
            }

            style.SelectedIndex = 0;
            work.SelectedIndex = 0;
            height.SelectedIndex = 0;

        }

        /// <summary>
        /// Clearing on focus lets the user type a new count without deleting the old one first.
        /// </summary>
        void NumFocused(object sender, FocusEventArgs e)
        {
            Num.Text = "";
        }
        /// <summary>
        /// Empty or non-integer input alerts and falls back to "1". The value parsed here is
        /// overwritten at submit, which re-reads Num.Text.
        /// </summary>
        async void NumUnfocused(object sender, FocusEventArgs e)
        {
            if (string.IsNullOrEmpty(Num.Text))
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请填入歌手人数", "确认");
                Num.Text = "1";
            }
            else
            {
                try
                {
                    model.num = Convert.ToInt32(Num.Text);
                    // Zero or negative counts, e.g. "0" or "-3", are reset to "1" on screen,
                    // although model.num keeps the parsed value until SubmitClick reads the text
                    // again.
                    if (model.num <= 0)
                    {
                        await this.DisplayAlert(GlobalVariable.prompt, "歌手人数不能小于1", "确认");
                        Num.Text = "1";
                    }
                }
                catch
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "请填入整数歌手人数", "确认");
                    Num.Text = "1";
                }
            }
        }

        /// <summary>
        /// Decrement with a floor of 1: "3" becomes "2", and "1" stays "1". Empty text is first set
        /// to "1", so it also stays at 1.
        /// </summary>
        private void SubNum()
        {
            if (string.IsNullOrWhiteSpace(Num.Text))
                Num.Text = "1";
            var num = Convert.ToInt32(Num.Text);
            if (num == 1)
                return;
            Num.Text = (num - 1).ToString();
        }

        /// <summary>
        /// Empty text counts as 0, so the first tap shows "1"; otherwise "4" becomes "5".
        /// </summary>
        private void AddNum()
        {
            if (string.IsNullOrWhiteSpace(Num.Text))
                Num.Text = "0";
            var num = Convert.ToInt32(Num.Text);
            Num.Text = (num + 1).ToString();
        }


        void PriceFocused(object sender, FocusEventArgs e)
        {
            Price.Text = "";
        }
        /// <summary>
        /// Price is normalised when focus leaves: empty or unparsable text alerts and becomes "0",
        /// and valid text is rounded to two decimals and written back.
        /// </summary>
        async void PriceUnfocused(object sender, FocusEventArgs e)
        {
            if (string.IsNullOrEmpty(Price.Text))
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请填入金额", "确认");
                Price.Text = "0";
            }
            else
            {
                try
                {
                    model.totalPrice = Convert.ToDecimal(Price.Text);
                    // Math.Round uses banker's rounding by default: "12.345" becomes 12.34 and
                    // "12.355" becomes 12.36.
                    model.totalPrice = Math.Round(model.totalPrice, 2);
                    Price.Text = model.totalPrice.ToString();//将最终的数值直接显示
                    if (model.totalPrice <= 0)
                    {
                        await this.DisplayAlert(GlobalVariable.prompt, "金额不能为零", "确认");
                        Price.Text = "0";
                    }
                }
                catch
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "请填入正确的金额", "确认");
                    Price.Text = "0";
                }
            }
        }


        /// <summary>
        /// Fills the height picker once, with "不限" first, and shows the filter threshold from the
        /// first GetCondition entry in the TJSX label.
        /// </summary>
        private void InitFilterCondition()
        {
            var heightList = sysList.Find(o => o.Type == SysParaType.Height).Para;
            height.Items.Add("不限");
            if (heightList != null && heightList.Any())
            {
                foreach (var item in heightList)
                {
                    height.Items.Add(item.Value);
                }
            }
            height.SelectedIndex = 0;

            TJSX.Text = "(金额大于" + sysList.Find(o => o.Type == SysParaType.GetCondition).Para[0].Value + "元可筛选歌手)";
        }

        /// <summary>
        /// Switches between FalseVip and TrueVip as the typed price crosses the GetCondition
        /// threshold. With threshold 100, typing 99 shows FalseVip, and 100 or more shows TrueVip
        /// and resets the three pickers to "不限".
        /// </summary>
        private void TotalPrice_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (Price.Text != "")
            {
                try
                {
                    var temp = decimal.Parse(Price.Text);
                    var temp2 = decimal.Parse(sysList.Find(o => o.Type == SysParaType.GetCondition).Para[0].Value);
                    if (temp < temp2)
                    {
                        FalseVip.IsVisible = true;
                        TrueVip.IsVisible = false;
                    }
                    else
                    {
                        FalseVip.IsVisible = false;
                        TrueVip.IsVisible = true;
                        style.SelectedIndex = 0;
                        height.SelectedIndex = 0;
                        work.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                    // Clearing unparsable text fires TextChanged again with "", which the guard
                    // above skips, so it does not loop.
                    Price.Text = "";
                }
            }
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure with an alert: a positive
        /// price for Dan, address, a future time, then area. It then builds the rest of the
        /// request, checks the recommended singer's price, and sends it. Any exception, such as a
        /// non-integer count, is shown as an alert.
        /// </summary>
        async void SubmitClick(object sender, EventArgs e)
        {
            try
            {
                model.datingType = _datingType;
                // new decimal() is 0, so an empty price field is submitted as 0.
                var money = new decimal();
                if (!string.IsNullOrWhiteSpace(Price.Text))
                    money = decimal.Parse(Price.Text);

                if (_datingType == DatingType.Dan && money <= 0)
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "金额必须大于0", "确认");
                    return;
                }
                if (string.IsNullOrEmpty(StaticVariable.BusinessAddress))
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "请选择约唱地点", "确认");
                    return;
                }
                model.datingAddress = StaticVariable.BusinessAddress;

                // StaticVariable.MyDateTime is reset to DateTime.Now after a successful submit, so
                // a time must be picked again before the next demand passes this check.
                if (StaticVariable.MyDateTime <= DateTime.Now)
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "约唱时间不能早于当前时间", "确认");
                    return;
                }

                if (StaticVariable.PublishAreaId <= 0)
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "请选择区域", "确认");
                    return;
                }
                else
                {
                    model.sysAreaID = StaticVariable.PublishAreaId;
                }



                model.datingTime = StaticVariable.MyDateTime;
                model.num = Convert.ToInt32(Num.Text);
                // The check box is inverted: checked means personal info is not published.
                if (IsBool.Checked)
                {
                    model.isPubPersnolInfo = false;
                }
                else
                {
                    model.isPubPersnolInfo = true;
                }

                var QbPrice = decimal.Parse(sysList.Find(o => o.Type == SysParaType.GetCondition).Para[0].Value);

                // Filters are sent only at or above the threshold. With threshold 100, a price of
                // 80 sends an empty condition, and 150 sends the picked style, height and work,
                // with "不限" sent as "".
                if (money < QbPrice)
                {
                    model.Condition = new CustomerDatingDemandconditionModel();
                }
                else
                {
                    var myStyle = style.Items[style.SelectedIndex];
                    var myHeight = height.Items[height.SelectedIndex];
                    var myWork = work.Items[work.SelectedIndex];

                    if (myStyle == "不限")
                        myStyle = "";

                    if (myHeight == "不限")
                        myHeight = "";

                    if (myWork == "不限")
                        myWork = "";

                    model.Condition = new CustomerDatingDemandconditionModel()
                    {
                        style = myStyle,
                        height = myHeight,
                        job = myWork
                    };


                }
                // The submitted price is the parsed field text, replacing any value stored by
                // PriceUnfocused.
                model.totalPrice = money;
                // Location comes from the current centre of the app's map, not from the chosen
                // address.
                model.Latitude = (decimal)App.map.Center.Latitude;
                model.Longitude = (decimal)App.map.Center.Longitude;
                // For a recommended singer the offer must reach their stored price: with _price
                // 200, an offer of 150 is rejected and 200 passes.
                if (_recommendUserID > 0 && money < _price)
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "出价不能小于歌手赴约价", "确认");
                    return;
                }

                // The call is synchronous. PublishStatus decides success, and Id is the new
                // demand's ID used below.
                var resultModel = _customerDemandService.DemandCreate(model);
                if (resultModel.PublishStatus)
                {
                    // A stored singer ID means this demand names a singer, so a Recommendeds
                    // response is created for that singer on the new demand.
                    if (_recommendUserID > 0)//如果存在该歌手ID，代表是指名抢单
                    {
                        DependencyService.Get<IDemandResponseService>().RecommendedResponseDemond(new RecommendedResponseDemondModel()
                        {
                            demandId = resultModel.Id,//demond Id
                            ResponseUserId = _recommendUserID,//被推荐人Id
                            Type = DatingDemandResponseType.Recommendeds
                        });
                    }

                    // Resetting the shared time, address and area keeps the next page from
                    // inheriting this demand's choices.
                    StaticVariable.MyDateTime = DateTime.Now;//还原约唱时间
                    StaticVariable.BusinessAddress = "";//还原约唱地点
                    StaticVariable.PublishAreaId = 0;

                    await App.mainPage.DisplayAlert(GlobalVariable.prompt, "发布成功", "确定");
                    // Pops this page only after the success alert is dismissed; on failure the
                    // page stays open with its inputs intact.
                    PropertiesHelper.PopPage(this);
                }
                else
                {
                    await App.mainPage.DisplayAlert(GlobalVariable.prompt, "发布失败", "确定");
                }
            }
            catch (Exception ex)
            {
                await this.DisplayAlert(GlobalVariable.prompt, ex.Message, "确认");
            }
        }

        /// <summary>
        /// Refreshes the time and address labels when returning from the picker pages. The 500 ms
        /// delay and main-thread post run the refresh after appearing completes.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Task.Delay(500).ContinueWith(t =>
            {
                Device.BeginInvokeOnMainThread(() => {
                    if (firstIn)
                    {
                        firstIn = false;
                    }
                    else
                    {
                        // The time label only replaces the icon for a future time, so the
                        // DateTime.Now reset after a successful submit leaves the icon showing.
                        if (StaticVariable.MyDateTime > DateTime.Now)
                        {
                            DatingTimeImg.IsVisible = false;
                            DatingTimeLabel.Text = StaticVariable.MyDateTime.ToString("yyyy-MM-dd HH:mm");
                            DatingTimeLabel.IsVisible = true;
                        }
                        if (StaticVariable.BusinessAddress != null && !string.IsNullOrEmpty(StaticVariable.BusinessAddress))
                        {
                            DatingAddressImg.IsVisible = false;
                            DatingAddressLabel.Text = StaticVariable.BusinessAddress;
                            DatingAddressLabel.IsVisible = true;
                        }
                    }
                });
            });
        }

    }
}
