/*
 * Builds a rating page for one order. It loads the rated user's info and the rating parameters
 * from the rating service, then splits the parameters into tag labels (filtered by sex) and grade
 * hearts (sorted by numeric value), and renders them into the Tags grid and the Hearts layout.
 * Tapping a label toggles that tag, tapping a heart records gradeID, and Submit sends the selected
 * tag IDs plus the grade ID. The constructor's order matters: GetInfo must fill tagsList and
 * gradeList before AddGrade and AddTags, and AddGrade must build ImgHearts before BindingEvent
 * attaches the heart taps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;
using Xamarin.Forms;
using DalvaTo.XamarinForm.CustomerControls;

namespace DalvaTo.XamarinForm.Views
{
    public partial class AssessPage : ContentPage
    {
        private IRatingService _ratingService;
        private List<RatingResponseModel> tagsList;
        /// <summary>
        /// A deferred LINQ query over gradeLists, so each enumeration re-sorts and re-parses
        /// ParaValue.
        /// </summary>
        private IOrderedEnumerable<RatingResponseModel> gradeList;
        private RatingResponseUserInfoModel userInfo;
        /// <summary>
        /// -1 means no grade chosen yet, and Submit_Click refuses to submit while it stays -1.
        /// </summary>
        private int gradeID = -1;
        /// <summary>
        /// Caps how many tag labels are shown; with three columns, 21 labels fill 7 rows.
        /// </summary>
        private int tagsNumber = 21;

        private int orderID;
        /// <summary>
        /// IDs of the currently selected tags; the grade ID is appended only at submit time.
        /// </summary>
        private List<int> selectTagsList;
        private List<Image> ImgHearts;

        public AssessPage(int orderID)
        {
            this.orderID = orderID;
            InitializeComponent();
            _ratingService = DependencyService.Get<IRatingService>();
            selectTagsList = new List<int>();
            GetInfo();
            AddGrade();
            AddTags();
            BindingEvent();
        }

        private void GetInfo()
        {
            tagsList = new List<RatingResponseModel>();
            List<RatingResponseModel> gradeLists = new List<RatingResponseModel>();
            userInfo = _ratingService.GetRatingUserInfo(new RatingRequestUserInfoModel() { OrderId = orderID });
            var lists = _ratingService.GetRatingPara();
            foreach (var item in lists)
            {
                if (item.ParaType == SysRatingParaType.HaveSelect)
                {
                    // A selectable tag's Remark must hold a numeric Sex value; a non-numeric
                    // Remark makes int.Parse throw, which aborts page construction.
                    Sex sex = (Sex)int.Parse(item.Remark);
                    if (sex == userInfo.Sex || sex == Sex.Both)
                        tagsList.Add(item);
                }
                else if (item.ParaType == SysRatingParaType.SelectOne)
                {
                    gradeLists.Add(item);
                }
            }
            // Sorting numerically puts "10" after "9" instead of after "1".
            gradeList = gradeLists.OrderBy(o => int.Parse(o.ParaValue));
            this.BindingContext = userInfo;


        }

        //增加标签
        private void AddTags()
        {
            int index = 0;
            foreach (var o in tagsList)
            {
                // BindingContext holds "state,id", where state 0 means unselected and 1 means
                // selected; Tags_Click reads and rewrites it.
                Label label = new Label()
                {
                     BackgroundColor = Color.FromHex("#ebebeb"),
                    BindingContext = "0," + o.ID,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 15,
                    HeightRequest = 27,
                    Margin = 5,
                    Text = o.ParaValue,
                    TextColor = Color.Black
                };
                label.GestureRecognizers.Add(new TapGestureRecognizer()
                {
                    Command = new Command((obj) =>
                    {
                        Tags_Click(label);
                    }),
                    CommandParameter = label
                });
                // Fills the grid row by row in three columns, so index 4 lands in column 1, row 1.
                Tags.Children.Add(label, index % 3, index / 3);
                index++;
                // Stops once tagsNumber labels are placed, so any further tags are not shown.
                if (index == tagsNumber)
                    break;
            }
        }
        //添加打标签的等级
        private void AddGrade()
        {
            ImgHearts = new List<Image>();
            foreach (var item in gradeList)
            {
                // BindingContext holds the grade's ParaValue, which Heart_Click compares
                // numerically against the other hearts.
                Image imgHeart = new Image()
                {
                    HeightRequest = 40,
                    WidthRequest = 40,
                    Source = "heartoff.png",
                    Margin = 10,
                    BindingContext = item.ParaValue,
                };
                Hearts.Children.Add(imgHeart);
                ImgHearts.Add(imgHeart);
            }
        }

        //标签进行点击之后
        public void Tags_Click(Label label)
        {
            // Splits "state,id"; each tap flips both the label's colours and its membership in
            // selectTagsList.
            string[] sArray = label.BindingContext.ToString().Split(',');
            string state = sArray[0];
            string id = sArray[1];
            if (state.Equals("0"))
            {
                label.BackgroundColor = Color.FromHex("#FF5151");
                label.TextColor = Color.White;
                label.BindingContext = "1," + id;
                selectTagsList.Add(int.Parse(id));
            }
            else if (state.Equals("1"))
            {

                label.TextColor = Color.Black;
                label.BackgroundColor = Color.FromHex("#ebebeb");
                label.BindingContext = "0," + id;
                selectTagsList.Remove(int.Parse(id));
            }

        }
        /// <summary>
        /// 绑定所有需要点击的事件
        /// </summary>
        private void BindingEvent()
        {
            int index = 0;
            foreach (var item in ImgHearts)
            {
                // Copies the counter into a loop-local so each lambda captures its own position in
                // the sorted order rather than the final counter value.
                int command = index++;
                var clickHeart = item;
                //绑定hearts点击事件
                item.GestureRecognizers.Add(new TapGestureRecognizer()
                {
                    Command = new Command((obj) =>
                    {
                        Heart_Click(clickHeart, command);
                    }),
                    CommandParameter = clickHeart
                });
            }
            submit.Clicked += Submit_Click;
        }

        //打的什么等级
        public void Heart_Click(Image clickHeart, int index)
        {
            var valuestring = clickHeart.BindingContext.ToString();
            int value = int.Parse(valuestring);
            foreach (var item in ImgHearts)
            {
                // Lights every heart whose value is at or below the tapped one, so tapping the
                // third of five hearts lights the first three.
                if (value >= int.Parse(item.BindingContext.ToString()))
                {
                    item.Source = "hearton.gif";
                }
                else
                {
                    item.Source = "heartoff.png";
                }
            }
            // Picks the text by position band using integer division. With 5 hearts each index
            // gets its own band, but with 3 hearts the bounds are 0, 1, 1, 2, so index 0 gets the
            // second text, index 1 the fourth and index 2 the fifth.
            if (index < ImgHearts.Count / 5)
            {
                Grade.Text = "很不满意";
            }
            else if (index < ImgHearts.Count * 2 / 5)
            {
                Grade.Text = "不满意";
            }
            else if (index < ImgHearts.Count * 3 / 5)
            {
                Grade.Text = "一般";
            }
            else if (index < ImgHearts.Count * 4 / 5)
            {
                Grade.Text = "满意";
            }
            else
            {
                Grade.Text = "非常满意";
            }
            // Matches on the ParaValue string, so if two grades share a value the last one in
            // sorted order wins.
            foreach (var item in gradeList)
            {
                if (item.ParaValue.Equals(clickHeart.BindingContext.ToString()))
                {
                    gradeID = item.ID;
                }
            }
        }
        //提交按钮
        async private void Submit_Click(object sender, EventArgs e)
        {
            try
            {
                // Blocks submission until a heart has been tapped.
                if (gradeID == -1)
                {
                    await DisplayAlert(GlobalVariable.prompt, "请评价", "好的");
                    return;
                }
                //添加等级
                selectTagsList.Add(gradeID);
                // The grade ID travels in the same SysRatingId array as the tag IDs.
                RatingRequestModel request = new RatingRequestModel()
                {
                    Id = userInfo.ID,
                    SysRatingId = selectTagsList.ToArray(),
                    DatingOrderId =orderID
                };
                // Disabled before the service call so repeated taps can't submit again while the
                // call and the alert are running.
                submit.IsEnabled = false;

                _ratingService.SetRating(request);
                await DisplayAlert(GlobalVariable.prompt, "已评价", "好的");
                PropertiesHelper.PopPage(this);
            }
            catch (Exception ex)
            {
                // Takes back the appended grade ID so a retry doesn't send it twice, then
                // re-enables the button.
                selectTagsList.Remove(gradeID);
                submit.IsEnabled = true;
                await DisplayAlert(GlobalVariable.prompt, ex.Message, "好的");
            }

        }

    }
}
