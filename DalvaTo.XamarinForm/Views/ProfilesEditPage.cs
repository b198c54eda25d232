/*
 * Lets the user view and edit their own profile. Each time the page appears, RefreshPage loads the
 * profile on a background task and then, on the main thread, fills the photo count, the
 * value-or-prompt labels, the binding context, the pickers and the picture wall. The first load
 * also wires the tap gestures and the focus handlers. Most taps go through PageJump, which chooses
 * an edit page by its Page kind and passes it the current values, while the head, picture and
 * video taps push upload or viewer pages modally. The tap lambdas read _userInfoData and the
 * labels when tapped, not when wired, so they see whatever the last refresh loaded.
 */
namespace DalvaTo.XamarinForm.Views
{
    using Base;
    using Model;
    using static Model.EnumDefine;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Xamarin.Forms;
    using Page = Model.EnumDefine.Page;

    public partial class ProfilesEditPage : AppBasePage
    {
        /// <summary>
        /// Runs only once, from RefreshPage under IsFirstInit. Each call adds another recognizer to
        /// every view, so a second call would make each tap run its command twice. The values sent
        /// to each page are read inside the lambdas, so a tap always passes what the fields and
        /// labels hold at that moment.
        /// </summary>
        private void BindEvent()
        {
            #region BgImage

            BgImage.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => BgImageClick(_userInfoData.BgImage)),
                CommandParameter = BgImage
            });

            #endregion

            #region Head

            Head.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => Change_Head_Click(_userInfoData.HeadPath)),
                CommandParameter = Head
            });

            #endregion

            #region VideoCertification

            // The label opens the upload page for a new video. The video view and its image below
            // open the player instead.
            VideoCertificationLabel.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => Video_Click(_userInfoData.VideoHttp)),

                CommandParameter = VideoCertificationLabel
            });

            VideoCertification.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => VideoView_Click(_userInfoData.VideoHttp)),

                CommandParameter = VideoCertification
            });

            VideoCertificationImg.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => VideoView_Click(_userInfoData.VideoHttp)),
                CommandParameter = VideoCertificationImg
            });

            #endregion

            #region 签名 个性签名

            // Taps on description, nickname and address all open the same combined
            // entry-and-editor page. Each passes the same element and the same two values, the
            // nickname text first and then the description text.
            DescripitionEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_EntryAndEditor, EditElement.Entry_Address, new string[] { NickName.Text, Descripition.Text })),

                CommandParameter = DescripitionEdit
            });

            #endregion

            #region 昵称 个性签名

            NickNameEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_EntryAndEditor, EditElement.Entry_Address, new string[] { NickName.Text, Descripition.Text })),

                CommandParameter = NickNameEdit
            });

            #endregion

            #region 地址 个性签名

            AddressEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_EntryAndEditor, EditElement.Entry_Address, new string[] { NickName.Text, Descripition.Text })),

                CommandParameter = AddressEdit
            });

            #endregion

            #region 出生日期

            // The date page gets the birthday label's displayed text rather than the underlying
            // date value.
            BirthdayEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_DatePicker, EditElement.DatePicker_Birthday, new string[] { Birthday.Text })),

                CommandParameter = BirthdayEdit
            });

            #endregion

            #region 身高

            // Concatenating with an empty string passes the numeric height to the picker page as
            // text.
            HeightEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_Picker, EditElement.Picker_Height, new string[] { _userInfoData.Height + "" })),

                CommandParameter = HeightEdit
            });

            // Height and Weight share the same pair of handlers, which clear a zero on focus and
            // put "0" back when the entry is left empty.
            Height.Focused += Height_Focused;

            Height.Unfocused += Height_Unfocused;

            #endregion

            #region 体重

            WeightEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_Picker, EditElement.Picker_Weight, new string[] { _userInfoData.Weight + "" })),

                CommandParameter = WeightEdit
            });

            Weight.Focused += Weight_Focused;

            Weight.Unfocused += Weight_Unfocused;


            #endregion

            #region 职业

            JobEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_Picker, EditElement.Picker_Industry, new string[] { _userInfoData.Job })),

                CommandParameter = JobEdit
            });

            #endregion

            #region 收入

            IncomeEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_Picker, EditElement.Picker_Income, new string[] { _userInfoData.Income })),

                CommandParameter = IncomeEdit
            });

            #endregion

            #region 风格

            StyleEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_Picker, EditElement.Picker_Style, new string[] { _userInfoData.Style })),

                CommandParameter = StyleEdit
            });

            #endregion

            #region 情感状况

            EmotionalEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_Picker, EditElement.Picker_Emotional, new string[] { _userInfoData.Emotional })),

                CommandParameter = EmotionalEdit
            });

            #endregion

            #region 清单 Tag类型

            // The tag pages get the current arrays. skillsLab_Click replaces mySkillsAry with a
            // new array, so a later tap passes the updated skills.
            TagsEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_Tag, EditElement.Tag_Tags, myTagsAry)),

                CommandParameter = TagsEdit
            });

            #endregion

            #region 技能 技能标签TAG类型

            SkillsEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_Tag, EditElement.Tag_Skills, mySkillsAry)),

                CommandParameter = SkillsEdit
            });


            #endregion

            #region 爱好 技能标签TAG类型

            HobbiesEdit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o => PageJump(Page.EditElement_Tag, EditElement.Tag_Hobbies, myHobsAry)),

                CommandParameter = HobbiesEdit
            });


            #endregion
        }

        async void BgImageClick(string bgImage)
        {
            PropertiesHelper.PushPage(this, new BgImageChangePage(bgImage));
        }

        /// <summary>
        /// Compares page against each kind in turn. A kind not listed here pushes nothing. Picker
        /// and tag pages also get the user's sex, and the entry-and-editor page gets the area id.
        /// Every match is pushed onto the navigation stack, not shown modally, unlike the upload
        /// pages.
        /// </summary>
        public async void PageJump(Page page, EditElement editElement, string[] value)
        {
            if (page == Page.EditElement_Entry)
            {
                PropertiesHelper.PushPage(this, new Edit_EntryPage(editElement, value));
            }

            if (page == Page.EditElement_Editor)
            {
                PropertiesHelper.PushPage(this, new Edit_EditorPage(editElement, value));
            }

            if (page == Page.EditElement_Picker)
            {
                PropertiesHelper.PushPage(this, new Edit_PickerPage(editElement, value, _userInfoData.Sex));
            }

            if (page == Page.EditElement_Tag)
            {
                PropertiesHelper.PushPage(this, new Edit_TagPage(editElement, value, _userInfoData.Sex));
            }

            if (page == Page.EditElement_DatePicker)
            {
                PropertiesHelper.PushPage(this, new Edit_DatePage(editElement, value));
            }

            if (page == Page.EditElement_EntryAndEditor)
            {
                PropertiesHelper.PushPage(this, new Edit_EntryAndEditorPage(editElement, value, _userInfoData.AreaID));
            }
        }

        #region 身高体重输入框获得焦点时清空 0，失去焦点时补 0

        void Weight_Focused(object sender, FocusEventArgs e)
        {
            SetEntryEnpty(sender, e);
        }

        void Height_Focused(object sender, FocusEventArgs e)
        {
            SetEntryEnpty(sender, e);
        }

        void Weight_Unfocused(object sender, FocusEventArgs e)
        {
            SetEntryZero(sender, e);
        }

        void Height_Unfocused(object sender, FocusEventArgs e)
        {
            SetEntryZero(sender, e);
        }

        private void SetEntryEnpty(object sender, FocusEventArgs e)
        {
            var entry = sender as Entry;
            // The text is cleared only when it parses to zero, so the user does not have to delete
            // the placeholder 0 before typing. Text that is not a whole number is left as it is,
            // and Trim throws if Text is null.
            if (!string.IsNullOrEmpty(entry.Text.Trim()) && int.TryParse(entry.Text.Trim(), out int number) && number == 0)
            {
                entry.Text = string.Empty;
            }
        }

        private void SetEntryZero(object sender, FocusEventArgs e)
        {
            var entry = sender as Entry;
            // Only null or empty text becomes "0", so a field left blank after SetEntryEnpty
            // cleared it shows zero again. Text made only of spaces is kept as it is.
            if (string.IsNullOrEmpty(entry.Text))
            {
                entry.Text = "0";
            }
        }

        #endregion

        //修改图片
        async void Change_Head_Click(string path)
        {
            PropertiesHelper.PushModalPage(this, new UploadPage_Head(path, Page.EditElement_EditPage));
        }

        /// <summary>
        /// Builds a copy of the list rotated so that the tapped picture comes first, with the rest
        /// following in order and wrapping round. For example, with four files and index 2 the copy
        /// holds files 2, 3, 0, 1. The loop needs a non-empty list and an index from 0 to Count -
        /// 1.
        /// </summary>
        async void Change_Picture_Click(List<AdjuctModel> files, int index)
        {
            List<AdjuctModel> tempList = new List<AdjuctModel>();
            var pos = index;
            do
            {
                tempList.Add(files[pos]);
                pos++;
                if (pos >= files.Count)
                    pos = 0;
            }
            while (pos != index);
            // The original index is passed along with the rotated list.
            PropertiesHelper.PushModalPage(this, new UploadPage_Picture(tempList, index));
        }

        async void Change_PictureAdd_Click()
        {
            // An empty list with index -1 opens the picture upload page for adding a new picture
            // rather than replacing one.
            PropertiesHelper.PushModalPage(this, new UploadPage_Picture(new List<AdjuctModel>(), -1));
        }

        async void Video_Click(string path)
        {
            PropertiesHelper.PushModalPage(this, new UploadPage_Video(path));
        }

        async void VideoView_Click(string path)
        {
            // With no video stored there is nothing to play, so the tap does nothing.
            if (string.IsNullOrEmpty(path)) return;
            // The player is pushed from App.mainPage, not from this page.
            PropertiesHelper.PushModalPage(App.mainPage, new ViewVideoPage(path));
        }

        /// <summary>
        /// The label's BindingContext holds the selection flag as the string "0" or "1". Any other
        /// value leaves the label unchanged. Selecting a label colours it and appends its text to
        /// mySkillsAry. Deselecting it restores the plain colours and removes the first entry equal
        /// to its text. The array is rebuilt through a list each time.
        /// </summary>
        public void skillsLab_Click(Label label)
        {
            if (label.BindingContext.Equals("0"))
            {

                label.BackgroundColor = Color.FromHex("#FF5151");
                label.TextColor = Color.White;
                label.BindingContext = "1";


                var skillsNew = mySkillsAry.ToList();
                skillsNew.Add(label.Text);
                mySkillsAry = skillsNew.ToArray();
            }
            else if (label.BindingContext.Equals("1"))
            {
                label.TextColor = Color.Black;
                label.BackgroundColor = Color.FromHex("#ebebeb");
                label.BindingContext = "0";

                var skillsNew = mySkillsAry.ToList();
                skillsNew.Remove(label.Text);
                mySkillsAry = skillsNew.ToArray();
            }
        }

        /// <summary>
        /// Because the refresh runs on every appearance, changes saved on the pushed edit pages
        /// show up when the user comes back.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            RefreshPage();
        }

        public void RefreshPage()
        {
            try
            {
                // BindUserInfoData runs on a worker thread, so every view change that follows is
                // sent to the main thread through BeginInvokeOnMainThread.
                var t = new Task(() =>
                {
                    //拿到个人资料对象
                    BindUserInfoData();

                    Device.BeginInvokeOnMainThread(() =>
                    {

                        // Assumes the loaded profile has a non-null AdjuctS list.
                        photoNum.Text = _userInfoData.AdjuctS.Count.ToString();

                        // InitLabels runs before the binding context is set, so the
                        // value-or-prompt visibility is already decided when the bound values
                        // appear.
                        InitLabels();

                        this.BindingContext = _userInfoData;

                        //绑定pickers
                        BindPickers();

                        BindPictureWall();

                        //绑定tags
                        if (IsFirstInit)
                        {
                            //绑定evaluate
                            AddGradeAndRatingTags();

                            BindBaseInfo();

                            BindEvent();

                            IsFirstInit = false;
                        }

                    });
                });

                // A Task made with its constructor does not run until Start is called. The catch
                // below sees only exceptions thrown while creating or starting the task.
                // Exceptions inside the task body or the main-thread callback do not reach it.
                t.Start();
            }
            catch (Exception ex) { _helper.ShowMessage(ex.Message); }
        }

        /// <summary>
        /// Each field has a value view and a matching Msg prompt view, and the code shows exactly
        /// one of the pair. An empty or unset value shows the prompt, and a filled value shows the
        /// value.
        /// </summary>
        private void InitLabels()
        {
            //是否显示【心情签名】
            if (string.IsNullOrEmpty(_userInfoData.Descripition_New))
            {
                Descripition.IsVisible = false;
                DescripitionMsg.IsVisible = true;
            }
            else
            {
                Descripition.IsVisible = true;
                DescripitionMsg.IsVisible = false;
            }

            //是否显示【昵称】
            if (string.IsNullOrEmpty(_userInfoData.NickName_New))
            {
                NickName.IsVisible = false;
                NickNameMsg.IsVisible = true;
            }
            else
            {
                NickName.IsVisible = true;
                NickNameMsg.IsVisible = false;
            }

            //是否显示【身高】
            if (_userInfoData.Height == 0)
            {
                Height.IsVisible = false;
                HeightMsg.IsVisible = true;
            }
            else
            {
                Height.IsVisible = true;
                HeightMsg.IsVisible = false;
            }

            //是否显示【体重】
            if (_userInfoData.Weight == 0)
            {
                Weight.IsVisible = false;
                WeightMsg.IsVisible = true;
            }
            else
            {
                Weight.IsVisible = true;
                WeightMsg.IsVisible = false;
            }

            //是否显示【生日】
            if (!_userInfoData.Birthday.HasValue)
            {
                Birthday.IsVisible = false;
                BirthdayMsg.IsVisible = true;
            }
            else
            {
                Birthday.IsVisible = true;
                BirthdayMsg.IsVisible = false;
            }

            //是否显示【职业】
            if (string.IsNullOrEmpty(_userInfoData.Job))
            {
                Job.IsVisible = false;
                JobMsg.IsVisible = true;
            }
            else
            {
                Job.IsVisible = true;
                JobMsg.IsVisible = false;
            }


            //是否显示【收入】
            if (string.IsNullOrEmpty(_userInfoData.Income) || _userInfoData.Income == "0")
            {
                Income.IsVisible = false;
                IncomeMsg.IsVisible = true;
            }
            else
            {
                Income.IsVisible = true;
                IncomeMsg.IsVisible = false;
            }

            //是否显示【风格】
            if (string.IsNullOrEmpty(_userInfoData.Style))
            {
                Style.IsVisible = false;
                StyleMsg.IsVisible = true;
            }
            else
            {
                Style.IsVisible = true;
                StyleMsg.IsVisible = false;
            }

            //是否显示【情感状况】
            if (string.IsNullOrEmpty(_userInfoData.Emotional))
            {
                Emotional.IsVisible = false;
                EmotionalMsg.IsVisible = true;
            }
            else
            {
                Emotional.IsVisible = true;
                EmotionalMsg.IsVisible = false;
            }

            //是否显示【地址】
            if (string.IsNullOrWhiteSpace(_userInfoData.Address))
            {
                Address.Text = "这儿填写您的常住地";
                Address.TextColor = Color.FromHex("#6490FE");
            }
            else
            {
                Address.Text = _userInfoData.Address;
                Address.TextColor = Color.FromHex("#3C3C3C");
            }
        }

    }
}
