/*
 * Builds a tabbed form for publishing a singing-date demand and sends it through the customer
 * demand service. The form collects start time, duration, singer count, preferred sex, price and
 * optional VIP conditions into one shared request model. The constructor wires the control events,
 * applies the initial dating type and sex, and inserts a location tab built from a business list
 * page. The chosen place comes back through StaticVariable.BusinessAddress. Focus handlers clear
 * an entry, unfocus handlers check it and write into the model, and SubmitClick reads every field
 * again before calling DemandCreate.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class DemandPublishPage : TabbedPage
    {
        /// <summary>
        /// Request object shared by all handlers; the unfocus handlers write into it as the user
        /// edits, and SubmitClick overwrites time, count, duration, address, condition and price
        /// just before sending.
        /// </summary>
        CustomerDatingDemanCreatRequestdModel model = new CustomerDatingDemanCreatRequestdModel();
        readonly ICustomerDemandService _customerDemandService;
        /// <summary>
        /// System parameters supplied by the caller; the VIPTrusteeShip entry's first value is the
        /// price threshold that switches on the extra condition pickers.
        /// </summary>
        private List<SysParaResponseModel> sysList = new List<SysParaResponseModel>();

        /// <summary>
        /// Starts as the constructor argument, is replaced by AA or free when a mode button is
        /// tapped, and is copied into the model on submit.
        /// </summary>
        DatingType _datingType;
        BusinessInfoListPage AddressPage;
        public DemandPublishPage(DatingType datingType, List<SysParaResponseModel> sysList)
        {
            this._customerDemandService = DependencyService.Get<ICustomerDemandService>();
            this.sysList = sysList;
            _datingType = datingType;
            // Must run before the Init calls below, because they use controls declared in XAML.
            InitializeComponent();
            InitYueType();//初始化约唱类型
            AllEventInit();
            InitFilterCondition();
            // Cleared so that an address chosen on an earlier visit does not pass the submit
            // check.
            StaticVariable.BusinessAddress = "";
            ContentPage page = new ContentPage();//添加地址页面
            BusinessInfoListPage businessInfoList= new BusinessInfoListPage(Model.EnumDefine.Page.DemandPublishPage);
            businessInfoList.LoadData();
            page.Title = "地点";
            // Only the Content of the business list page is reused; it is placed in a new
            // ContentPage that becomes the second tab.
            page.Content = businessInfoList.Content;
            this.Children.Insert(1, page);
        }

        #region 主要方法
        /// <summary>
        ///选择约唱类型
        /// </summary>
        void InitYueType()
        {
            // The single type shows the FFYue block; every other type shows OtherYue with its AA
            // and free choices.
            if (_datingType == DatingType.single)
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
        /// 事件初始化
        /// </summary>
        void AllEventInit()
        {
            //添加日期选择
            Duration.Focused += this.DurationFocused;
            Duration.Unfocused += this.DurationUnfocused;
            // The default start time is two hours ahead so the initial value passes the "not
            // earlier than now" check; after late evening that is tomorrow's date.
            var start = DateTime.Now.AddHours(2);
            YueTime.Time = start.TimeOfDay;
            YueDate.Date = start.Date;
            YueTime.Unfocused += this.OnPickerUnfocused;
            YueDate.Unfocused += this.OnPickerUnfocused;

            //添加改变人数监听
            Num.Focused += this.NumFocused;
            Num.Unfocused += this.NumUnfocused;
            Price.Focused += this.PriceFocused;
            Price.Unfocused += this.PriceUnfocused;
            Price.TextChanged += TotalPrice_TextChanged;
            submit.Clicked += SubmitClick;

            //添加选择约唱模式
            AAyue.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { AAyueClick(); }),
                CommandParameter = AAyue
            });
            MFyue.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { MFyueClick(); }),
                CommandParameter = MFyue
            });
            //添加选择约唱性别模式
            male.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { MaleSelectClick(); }),
                CommandParameter = male
            });
            famale.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { FamaleSelectClick(); }),
                CommandParameter = famale
            });
            unknowSex.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { UnknowSexSelectClick(); }),
                CommandParameter = unknowSex
            });
            //添加人数减一
            sub.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { SubNum(); }),
                CommandParameter = sub
            });
            //添加人数加一
            add.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { AddNum(); }),
                CommandParameter = add
            });

            // Runs for every dating type, so model.sex starts as Female even if the sex buttons
            // are never tapped.
            FamaleSelectClick();//设置初始的时候默认性别为女
            // AAyueClick also sets _datingType to AA, so any non-single type passed in is treated
            // as AA until the free button is tapped.
            if (_datingType != DatingType.single)
            {
                AAyueClick();//设置初始的时候默认约唱类型为AA
            }
        }


        #region 主要事件
        #region AA
        void AAyueClick()
        {
            AAyue.BackgroundColor = Color.Teal;
            AAyue.TextColor = Color.White;
            MFyue.BackgroundColor = Color.White;
            MFyue.TextColor = Color.Black;
            // AA mode shows the price entry; free mode hides it.
            PriceStack.IsVisible = true;
            _datingType = DatingType.AA;
        }
        #endregion
        #region 免费约
        void MFyueClick()
        {
            MFyue.BackgroundColor = Color.FromHex("#ff4654");
            MFyue.TextColor = Color.White;
            AAyue.BackgroundColor = Color.White;
            AAyue.TextColor = Color.Black;
            PriceStack.IsVisible = false;
            // SubmitClick skips the positive price check only for this type.
            _datingType = DatingType.free;
        }
        #endregion
        #region 男
        void MaleSelectClick()
        {
            male.BackgroundColor = Color.Teal;
            male.TextColor = Color.White;
            famale.BackgroundColor = Color.White;
            famale.TextColor = Color.Black;
            unknowSex.BackgroundColor = Color.White;
            unknowSex.TextColor = Color.Black;
            // Each of the three sex handlers highlights its own button, resets the other two, and
            // sets model.sex.
            model.sex = Sex.Male;
        }
        #endregion
        #region 女
        void FamaleSelectClick()
        {
            famale.BackgroundColor = Color.FromHex("#ff4654");
            famale.TextColor = Color.White;
            male.BackgroundColor = Color.White;
            male.TextColor = Color.Black;
            unknowSex.BackgroundColor = Color.White;
            unknowSex.TextColor = Color.Black;
            model.sex = Sex.Female;
        }
        #endregion
        #region 未知
        void UnknowSexSelectClick()
        {
            famale.BackgroundColor = Color.White;
            famale.TextColor = Color.Black;
            male.BackgroundColor = Color.White;
            male.TextColor = Color.Black;
            unknowSex.BackgroundColor = Color.Silver;
            unknowSex.TextColor = Color.Black;
            model.sex = Sex.Unknow;
        }
        #endregion
        #region 约唱时间
        /// <summary>
        /// 约唱时间、时长
        /// </summary>
        private async void OnPickerUnfocused(object sender, EventArgs e)
        {
            // Hours and minutes are not zero-padded, so 9:05 becomes "9:5", which DateTime.Parse
            // still reads with the current culture.
            string str = YueDate.Date.ToString("yyyy-MM-dd") + " " + YueTime.Time.Hours + ":" + YueTime.Time.Minutes;
            model.datingTime = DateTime.Parse(str);
            // A past start time shows an alert, and the pickers are moved to the present; the
            // return skips the end-time update.
            if (model.datingTime < DateTime.Now)
            {
                await DisplayAlert(GlobalVariable.prompt, "约唱时间不能早于当前时间", "确认");

                YueTime.Time = DateTime.Now.TimeOfDay;
                YueDate.Date = DateTime.Now;
                return;
            }
            // Recomputes the shown end time from the new start and the current duration.
            GetEntTime();
        }
        #region 约唱时长
        void DurationFocused(object sender, EventArgs e)
        {
            // Clearing on focus means that leaving the field untouched triggers the empty check,
            // which restores the default of 2 hours.
            Duration.Text = "";
        }
        async void DurationUnfocused(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Duration.Text))
            {
                await DisplayAlert(GlobalVariable.prompt, "请填入约唱时长", "确认");
                Duration.Text = "2";
                return;
            }
            try
            {
                // Convert.ToInt32 throws on text such as "1.5" or "abc"; the catch shows an alert
                // and leaves model.duration unchanged.
                model.duration = Convert.ToInt32(Duration.Text);
                if (model.duration <= 0)
                {
                    await DisplayAlert(GlobalVariable.prompt, "约唱时长必须大于0", "确认");
                    Duration.Text = "2";
                    return;
                }
            }
            catch
            {
                await DisplayAlert(GlobalVariable.prompt, "请填入整数时长", "确认");
                return;
            }
            // Reached only with a positive whole number of hours.
            GetEntTime();
        }
        #endregion
        #region 改变歌手人数
        void NumFocused(object sender, EventArgs e)
        {
            Num.Text = "";
        }
        async void NumUnfocused(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Num.Text))
            {
                await DisplayAlert(GlobalVariable.prompt, "请填入歌手人数", "确认");
                Num.Text = "1";
                return;
            }
            try
            {
                // Same pattern as the duration; a zero or negative count resets the text to "1",
                // and SubmitClick reads Num.Text again in any case.
                model.num = Convert.ToInt32(Num.Text);
                if (model.num <= 0)
                {
                    await DisplayAlert(GlobalVariable.prompt, "歌手人数不能小于1", "确认");
                    Num.Text = "1";
                }
            }
            catch
            {
                await DisplayAlert(GlobalVariable.prompt, "请填入整数歌手人数", "确认");
            }
        }
        #endregion

        void GetEntTime()
        {
            // Duration.Text is parsed again here; text that failed validation leaves the end time
            // as it is. For example, a start of 20:00 plus 3 hours shows "23:00".
            if (!int.TryParse(Duration.Text, out var duration)) return;
            model.duration = duration;
            EndTime.Text = model.datingTime.AddHours(model.duration).ToString("yy年M月d日 HH:mm");
        }

        #region

        void SubNum()
        {
            // An empty or non-numeric count is left for NumUnfocused to reset.
            if (!int.TryParse(Num.Text, out var sum)) return;
            // A count of 1 stays at 1; a count of 3 becomes "2".
            if (sum == 1)
            {
                return;
            }
            Num.Text = (sum - 1) + "";
        }

        void AddNum()
        {
            if (!int.TryParse(Num.Text, out var sum)) return;

            // Setting Num.Text in code does not raise Unfocused, so the model gets the new count
            // only when SubmitClick reads it.
            Num.Text = (sum + 1) + "";
        }

        #endregion
        #region 每人价格
        void PriceFocused(object sender, EventArgs e)
        {
            Price.Text = "";
        }
        async void PriceUnfocused(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Price.Text))
            {
                await DisplayAlert(GlobalVariable.prompt, "请填入金额", "确认");
                Price.Text = "0";
                return;
            }
            try
            {
                // Parsed with Convert.ToDecimal under the current culture; a zero or negative
                // amount resets the text to "0".
                model.totalPrice = Convert.ToDecimal(Price.Text);
                if (model.totalPrice <= 0)
                {
                    await DisplayAlert(GlobalVariable.prompt, "金额不能小于零", "确认");
                    Price.Text = "0";
                }
            }
            catch
            {
                await DisplayAlert(GlobalVariable.prompt, "请填入正确的金额", "确认");
            }
        }
        #endregion
        #endregion
        #endregion

        private void InitFilterCondition()
        {
        }

        private void TotalPrice_TextChanged(object sender, TextChangedEventArgs e)
        {
            // TextChanged fires on every edit, including the clear done in PriceFocused, which
            // this check skips.
            if (Price.Text != "")
            {
                try
                {
                    var money = decimal.Parse(Price.Text);
                    // If no VIPTrusteeShip entry exists, or either value fails to parse, the
                    // exception is caught below and the price is cleared.
                    var setMoney = decimal.Parse(sysList.Find(o => o.Type == SysParaType.VIPTrusteeShip).Para[0].Value);
                    // With a threshold of 100, a price of 80 shows FalseVip, while 150 shows
                    // TrueVip and resets the style, height and work pickers to their first items.
                    if (money < setMoney)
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
                catch(Exception ex)
                {
                    // Clearing raises TextChanged again with empty text, which the outer check
                    // ignores, so the handler does not repeat.
                    Price.Text = "";

                }
            }
        }

        private async void SubmitClick(object sender, EventArgs e)
        {
            try
            {
                model.datingType = _datingType;
                // Parsed before any other check; text that is empty or not a number goes to the
                // catch, which shows the exception message.
                var money = decimal.Parse(Price.Text);
                //除了免费约之外，单价不能小于0
                if (_datingType != DatingType.free)
                {
                    if (money <= 0)
                    {
                        await DisplayAlert(GlobalVariable.prompt, "金额不能小于零", "确认");
                        return;
                    }
                }
                // Set from outside this page when a place is chosen on the location tab; empty
                // means no place has been chosen yet.
                if (StaticVariable.BusinessAddress == null || string.IsNullOrEmpty(StaticVariable.BusinessAddress))
                {
                    await DisplayAlert(GlobalVariable.prompt, "请选择约会地点", "确认");
                    return;
                }
                model.datingAddress = StaticVariable.BusinessAddress;
                string str = YueDate.Date.ToString("yyyy-MM-dd") + " " + YueTime.Time.Hours + ":" + YueTime.Time.Minutes;
                model.datingTime = DateTime.Parse(str);
                model.num = Convert.ToInt32(Num.Text);
                model.duration = Convert.ToInt32(Duration.Text);
                // The switch is inverted: when it is on, personal info is not published.
                if (IsBool.IsToggled)
                {
                    model.isPubPersnolInfo = false;
                }
                else
                {
                    model.isPubPersnolInfo = true;
                }
                // Uses the same threshold rule as TotalPrice_TextChanged, so the conditions sent
                // match the pickers that were shown. Below the threshold an empty condition is
                // sent; otherwise the selected picker items are sent.
                var setMoney = decimal.Parse(sysList.Find(o => o.Type == SysParaType.VIPTrusteeShip).Para[0].Value);
                if (money < setMoney)
                {
                    model.Condition = new CustomerDatingDemandconditionModel();
                }
                else
                {
                    model.Condition = new CustomerDatingDemandconditionModel()
                    {
                        style = style.Items[style.SelectedIndex],
                        height = height.Items[height.SelectedIndex],
                        job = work.Items[work.SelectedIndex]
                    };
                }
                //取得当前地图的中心位置
                model.totalPrice = money;
                // The location is the current center of the app-wide map, cast from double to
                // decimal.
                model.Latitude = (decimal)App.map.Center.Latitude;
                model.Longitude = (decimal)App.map.Center.Longitude;
                // DemandCreate is called synchronously. Only a true PublishStatus shows the
                // success alert through the main page and pops this page; otherwise no message
                // appears.
                var checkmodel= _customerDemandService.DemandCreate(model);
                if (checkmodel.PublishStatus)
                {
                    await App.mainPage.DisplayAlert(GlobalVariable.prompt, "发布成功", "确定");
                    PropertiesHelper.PopPage(this);
                }
            }
            catch (Exception ex)
            {
                // Any failure during submit, whether parsing, lookup or the service call, is shown
                // to the user as its exception message.
                await DisplayAlert(GlobalVariable.prompt, ex.Message, "确认");
            }
        }
        #endregion
    }
}
