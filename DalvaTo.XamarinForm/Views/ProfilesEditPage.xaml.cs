/*
 * Loads the signed-in user's profile through the customer info service into _userInfoData, then
 * fills the page from it: three tag grids, a four-column photo wall with a trailing add cell,
 * grade and rating labels, and the video-check caption. BindUserInfoData has to run before
 * BindPickers, BindPictureWall, AddGradeAndRatingTags and BindBaseInfo, because all of them read
 * _userInfoData.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Newtonsoft.Json.Linq;

using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DalvaTo.XamarinForm.Views
{
	public partial class ProfilesEditPage : AppBasePage
	{
        private CustomerPersonalInfoResponseModel _userInfoData;

        private bool IsFirstInit = true;

        /// <summary>
        /// The three tag arrays start empty, so they are never null before BindPickers replaces
        /// them.
        /// </summary>
        private string[] myTagsAry = new string[0];

        private string[] mySkillsAry = new string[0];

        private string[] myHobsAry = new string[0];

        #region 控件初始化
        /// <summary>
        /// The profile loads in OnAppearing (RefreshPage), again after each Edit_* page returns.
        /// </summary>
        public ProfilesEditPage ()
		{
            InitializeComponent();
        }
        #endregion

        // The signed-in user's own profile: the session's uid (GetUserUID) names it.
        private void BindUserInfoData()
        {
            var customerInfoService = DependencyService.Get<ICustomerInfoService>();
            _userInfoData = customerInfoService.ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel { Uid = customerInfoService.GetUserUID().UID });
        }

        private void BindPickers()
        {
            myTagsAry = _userInfoData.PersonalTags ?? new string[0];
            // Skills arrives as one comma-joined string, unlike the two array fields: "a,b"
            // becomes ["a","b"], and a null or empty value gives no tags.
            mySkillsAry = string.IsNullOrEmpty(_userInfoData.Skills) ? new string[0] : _userInfoData.Skills.Split(',');
            myHobsAry = _userInfoData.Hobbies ?? new string[0];
            BindTags(PersonalTags, myTagsAry);
            BindTags(Skills, mySkillsAry);
            BindTags(Hobbies, myHobsAry);
        }

        private void BindTags(Grid grid, string[] tags)
        {
            // Clearing first means rebinding replaces the labels instead of stacking them on top
            // of the old ones.
            grid.Children.Clear();
            for (int i = 0; i < tags.Length; i++)
            {
                // Three tags fill each row, so index 4 lands in column 1 of row 1.
                grid.Children.Add(new Label { Text = tags[i], TextColor = Color.FromHex("#9C9CA4"), FontSize = 12.0 }, i % 3, i / 3);
            }
        }

        // Photo wall: a picture opens UploadPage_Picture on it, the last cell adds one.
        private void BindPictureWall()
        {
            TopWap.Children.Clear();
            // Only attachments of the picture type go on the wall.
            var files = _userInfoData.AdjuctS.Where(w => w.FileType == FileType.图片).ToList();
            for (int i = 0; i < files.Count; i++)
            {
                // The loop index is copied so each tap command keeps its own photo's position, not
                // the final value of i.
                int index = i;
                var image = new Image { Source = files[i].ThumbnailPath, WidthRequest = 55.0, HeightRequest = 55.0, Aspect = Aspect.AspectFill };
                image.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(o => Change_Picture_Click(files, index)) });
                TopWap.Children.Add(image, i % 4, i / 4);
            }
            var add = new Label { Text = "+", FontSize = 30.0, HorizontalTextAlignment = TextAlignment.Center };
            add.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(o => Change_PictureAdd_Click()) });
            // The "+" cell takes the next free slot after the last photo; with 4 photos it goes to
            // column 0 of row 1.
            TopWap.Children.Add(add, files.Count % 4, files.Count / 4);
        }

        private void AddGradeAndRatingTags()
        {
            if (_userInfoData.Grade_AVG.HasValue)
            {
                Grade.Children.Add(new Label { Text = _userInfoData.Grade_AVG + "分", TextColor = Color.FromHex("#ff4654") });
            }
            Grade.Children.Add(new Label { Text = "共有" + _userInfoData.PersonNumber + "用户参与评价", TextColor = Color.Gray, FontSize = 9.0 });
            int num = 0;
            // Null RatingTags count as no tags. Blank entries are skipped and num grows only for
            // kept ones, so the tags fill row 0 without gaps.
            foreach (string text in _userInfoData.RatingTags ?? new string[0])
            {
                if (!string.IsNullOrWhiteSpace(text))
                {
                    RatingTags.Children.Add(new Label { Text = text, TextColor = Color.FromHex("#9C9CA4"), FontSize = 12.0 }, num, 0);
                    num++;
                }
            }
        }

        private void BindBaseInfo()
        {
            // When the video is not checked, the caption is left as the XAML sets it.
            if (_userInfoData.VideoIsCheck)
            {
                VideoCertification.Text = "形象视频已认证";
            }
        }
    }
}
