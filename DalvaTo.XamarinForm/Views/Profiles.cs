using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Profiles : ContentPage
    {
        private ICustomerInfoService customerInfoService;

        private ICustomerDemandService customerDemandService;

        private IDemandResponseService demandResponseService;

        private IlocalService localService;

        private int Uid;

        private CustomerPersonalInfoResponseModel _userInfoData;

        private int pictureNumber = 8;

        private int _demandid;

        private string myTags = "";

        private string myHobs = "";

        private string mySkills = "";

        private string[] myTagsAry = new string[0];

        private string[] myHobsAry = new string[0];

        private string[] mySkillsAry = new string[0];

        public StackLayout _waring;

        // The fields XamlG generates from Profiles.xaml: that generated copy is the one built.
#if REPEATED_XAMLG_FIELDS
        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Image Head;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private StackLayout NameSexAge;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label Descripition;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label photoNum;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Grid TopWap;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private StackLayout VideoPlayer;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Image VideoCertificationImg;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label VideoCertification;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Image IdentityCertificationImg;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label IdentityCertification;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private StackLayout HeightEdit;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label Height;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private StackLayout WeightEdit;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label Weight;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label Birthday;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label Job;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label Income;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label Style;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Label Emotional;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Grid PersonalTags;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Grid Skills;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Grid Hobbies;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private StackLayout Grade;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Grid RatingTags;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private StackLayout waring;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private RadiusButton Chat_Button;
#endif

        public Profiles(CustomerPersonalInfoResponseModel _customerInfoData, int demandid, bool IsChat = true)
        {
            InitializeComponent();
            _waring = waring;
            new Task(delegate
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(delegate
                {
                    customerInfoService = DependencyService.Get<ICustomerInfoService>();
                    customerDemandService = DependencyService.Get<ICustomerDemandService>();
                    demandResponseService = DependencyService.Get<IDemandResponseService>();
                    localService = DependencyService.Get<IlocalService>();
                    _demandid = demandid;
                    if (_demandid > 0)
                    {
                        Chat_Button.IsVisible = true;
                    }
                    new TapGestureRecognizer().Tapped += Chat_Click;
                    _userInfoData = _customerInfoData;
                    try
                    {
                        photoNum.Text = (_userInfoData.AdjuctS != null ? _userInfoData.AdjuctS.Count : 0).ToString();
                        BindBaseInfo();
                        AddGradeAndRatingTags();
                        BindPickers();
                        BindPictureWall();
                        BindEvent();
                    }
                    catch (Exception)
                    {
                    }
                });
            }).Start();
        }

        private void AddGradeAndRatingTags()
        {
            if (_userInfoData.Grade_AVG.HasValue)
            {
                Grade.Children.Add(new Label
                {
                    Text = _userInfoData.Grade_AVG + "分",
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    TextColor = Color.FromHex("#ff4654"),
                    FontSize = 17.0,
                    Margin = 5.0
                });
            }
            Grade.Children.Add(new Label
            {
                Text = "共有" + _userInfoData.PersonNumber + "用户参与评价",
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.EndAndExpand,
                TextColor = Color.Gray,
                FontSize = 9.0,
                Margin = 5.0
            });
            int num = 0;
            string[] ratingTags = _userInfoData.RatingTags;
            foreach (string text in ratingTags)
            {
                if (text == null)
                {
                    break;
                }
                if (!string.IsNullOrEmpty(text.Trim()))
                {
                    RatingTags.Children.Add(new Button
                    {
                        Text = text,
                        TextColor = Color.FromHex("#9C9CA4"),
                        BackgroundColor = Color.Transparent,
                        FontSize = 12.0,
                        BorderRadius = 10,
                        BorderWidth = 1.0,
                        BorderColor = Color.FromHex("#f96570"),
                        HeightRequest = (double)Device.OnPlatform<int>(25, 40, 40)
                    }, num, 0);
                    num++;
                }
            }
        }

        private void BindPictureWall()
        {
            List<AdjuctModel> files = new List<AdjuctModel>();
            if (_userInfoData.AdjuctS != null)
            {
                files = _userInfoData.AdjuctS.Where((AdjuctModel w) => w.FileType == (EnumDefine.FileType)0).ToList();
            }
            if (files != null && files.Any())
            {
                int i = 0;
                foreach (AdjuctModel announceWallPicture in files)
                {
                    int index = i;
                    Image image = new Image
                    {
                        Source = announceWallPicture.ThumbnailPath,
                        BindingContext = announceWallPicture.HttpPath,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        WidthRequest = 55.0,
                        HeightRequest = 55.0,
                        Margin = 2.0,
                        Aspect = Aspect.AspectFill
                    };
                    image.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command((Action<object>)delegate
                        {
                            View_Picture_Click(files, index);
                        }),
                        CommandParameter = image
                    });
                    TopWap.Children.Add(image, i % 4, i / 4);
                    i++;
                    if (i == pictureNumber)
                    {
                        break;
                    }
                }
            }
        }

        private void BindPickers()
        {
            if (_userInfoData.PersonalTags != null && _userInfoData.PersonalTags.Any())
            {
                myTags = string.Join(",", _userInfoData.PersonalTags);
                myTagsAry = _userInfoData.PersonalTags;
            }
            if (!string.IsNullOrEmpty(_userInfoData.Skills))
            {
                mySkills = _userInfoData.Skills;
                mySkillsAry = _userInfoData.Skills.Split(',');
            }
            if (_userInfoData.Hobbies != null && _userInfoData.Hobbies.Any())
            {
                myHobs = string.Join(",", _userInfoData.Hobbies);
                myHobsAry = _userInfoData.Hobbies;
            }
            int num = 0;
            string[] array = myTagsAry;

            foreach (string ta in array)
            {
                PersonalTags.Children.Add(new Button
                {
                    Text = ta,
                    TextColor = Color.FromHex("#9C9CA4"),
                    BackgroundColor = Color.Transparent,
                    FontSize = 12.0,
                    BorderRadius = 10,
                    BorderWidth = 1.0,
                    BorderColor = Color.FromHex("#f96570"),
                    HeightRequest = (double)Device.OnPlatform<int>(25, 40, 40)
                }, num % 3, num / 3);
                num++;
            }
            num = 0;
            string[] array2 = mySkillsAry;

            foreach (string sa in array2)
            {
                Skills.Children.Add(new Button
                {
                    Text = sa,
                    TextColor = Color.FromHex("#9C9CA4"),
                    BackgroundColor = Color.Transparent,
                    FontSize = 12.0,
                    BorderRadius = 10,
                    BorderWidth = 1.0,
                    BorderColor = Color.FromHex("#f96570"),
                    HeightRequest = (double)Device.OnPlatform<int>(25, 40, 40)
                }, num % 3, num / 3);
                num++;
            }
            num = 0;
            string[] array3 = myHobsAry;

            foreach (string ha in array3)
            {
                Hobbies.Children.Add(new Button
                {
                    Text = ha,
                    TextColor = Color.FromHex("#9C9CA4"),
                    BackgroundColor = Color.Transparent,
                    FontSize = 12.0,
                    BorderRadius = 10,
                    BorderWidth = 1.0,
                    BorderColor = Color.FromHex("#f96570"),
                    HeightRequest = (double)Device.OnPlatform<int>(25, 40, 40)
                }, num % 3, num / 3);
                num++;
            }
        }

        private void BindBaseInfo()
        {
            ((IList<View>)NameSexAge.Children).Insert(1, Helper.GetSexAgeLabel(_userInfoData.Sex, _userInfoData.Age));
            if (_userInfoData.VideoIsCheck)
            {
                VideoCertification.Text = "形象视频已认证";
                VideoCertificationImg.Source = _userInfoData.VideoThumbnailHttp;
            }
            if (_userInfoData.DataIsCheck)
            {
                IdentityCertification.Text = "身份已认证";
                IdentityCertificationImg.Source = "identitycertificationimgon.png";
            }
        }

        private void BindEvent()
        {
            List<AdjuctModel> files = new List<AdjuctModel>();
            files.Add(new AdjuctModel
            {
                HttpPath = _userInfoData.HeadPath
            });
            Head.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((Action<object>)delegate
                {
                    if (!string.IsNullOrEmpty(_userInfoData.HeadPath))
                    {
                        View_Picture_Click(files, 0);
                    }
                }),
                CommandParameter = (object)Head
            });
            VideoPlayer.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((Action<object>)delegate
                {
                    View_Video_Click(_userInfoData.VideoHttp);
                }),
                CommandParameter = (object)VideoPlayer
            });
        }

        private async void View_Picture_Click(List<AdjuctModel> files, int index)
        {
            List<AdjuctModel> needFile = new List<AdjuctModel>();
            int num = index;
            do
            {
                needFile.Add(files[num]);
                num++;
                if (num >= files.Count)
                {
                    num = 0;
                }
            }
            while (num != index);
            PropertiesHelper.PushModalPage(App.mainPage, new ViewPicturePage(needFile, index));
        }

        private async void View_Video_Click(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                PropertiesHelper.PushModalPage(App.mainPage, new ViewVideoPage(path));
            }
        }

        private async void Chat_Click(object sender, EventArgs e)
        {
            string token = App.Token;
            if (string.IsNullOrEmpty(token))
            {
                ClientUserInfo localUser = localService.GetLocalUser();
                if (localUser != null)
                {
                    token = (localUser.Token ?? "");
                }
            }
            if (!string.IsNullOrEmpty(token))
            {
                PropertiesHelper.PushPage(App.mainPage, new Chating(token, _userInfoData.ID, _userInfoData.NickName, _demandid));
            }
        }
    }
}
