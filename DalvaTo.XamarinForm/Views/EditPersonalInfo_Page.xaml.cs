/*
 * A profile edit page that loads a nickname, a description and a home area, then saves them. The
 * constructor walks up from the stored area ID to find its city and province, fills each picker
 * with that level's siblings and preselects the stored entries. Only after that does it wire the
 * selection handlers, which refill the lower pickers when a higher one changes. On submit, the
 * chosen pickers are turned into a dash-joined name path and the deepest area ID, and both are
 * sent with the edited text.
 */
using System;
using System.Collections.Generic;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Edit_EntryAndEditorPage : AppBasePage
    {
        private readonly ICustomerInfoService _customerInfoService;
        private readonly IUserInfoService _userInfo;
        private EditElement _editElement;
        /// <summary>
        /// Each dictionary maps a picker item index to the Area shown at that index, so it must be
        /// cleared and filled in step with that picker's Items.
        /// </summary>
        private Dictionary<int, Area> shengDic = new Dictionary<int, Area>();
        private Dictionary<int, Area> shiDic = new Dictionary<int, Area>();
        private Dictionary<int, Area> quDic = new Dictionary<int, Area>();
        public Area ShengArea;
        public Area ShiArea;
        public Area QuArea;
        public Edit_EntryAndEditorPage(EditElement editElement, string[] value, int AreaID)
        {
            _editElement = editElement;
            _userInfo = DependencyService.Get<IUserInfoService>();
            _customerInfoService = DependencyService.Get<ICustomerInfoService>();
            InitializeComponent();
            Title = EnumDefine.NameOf(editElement);

            NickName.Text = value[0];
            Descripition.Text = value[1];

            // An AreaID of 0 means no stored area, so only the province picker is filled, with no
            // row picked.
            if (AreaID != 0)
            {
                QuArea = _userInfo.GetAreaP(AreaID);
                if (QuArea != null)
                {
                    var Qu = _userInfo.GetAreaP(QuArea.PID);
                    if (Qu != null)
                    {
                        // When the parent's PID is 1, the stored area is itself a city one level
                        // below the top. It is used as the city, and the district picker is
                        // hidden.
                        if (Qu.PID == 1)
                        {
                            ShiArea = QuArea;
                            Picker_Qu.IsVisible = false;
                            Lable_Qu.IsVisible = false;
                        }
                        else
                        {
                            Pivker_List(Picker_Qu, QuArea, quDic);
                            ShiArea = _userInfo.GetAreaP(QuArea.PID);
                        }
                    }
                }
            }

            // If the stored area or its parent was not found, ShiArea stays null and only the
            // province list is filled.
            if (ShiArea != null)
            {
                Pivker_List(Picker_Shi, ShiArea, shiDic);
                ShengArea = _userInfo.GetAreaP(ShiArea.PID);
            }

            Pivker_List(Picker_Sheng, ShengArea, shengDic);
            // The handlers are attached after the preselection, so setting SelectedIndex while
            // filling does not clear the city and district pickers that were just filled.
            Picker_Sheng.SelectedIndexChanged += ShengPicker_OnSelectedIndexChanged;
            Picker_Shi.SelectedIndexChanged += ShiPicker_OnSelectedIndexChanged;

        }

        public async void Lable_Onclicked(Label area, int PID, int areaid, Label areanode)
        {
            PropertiesHelper.PushPage(this, new Edit_AreaPage(area, PID, areaid, areanode));
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // The checks below allow either a full path or no area at all. A province picked
                // without a complete lower level is rejected.
                if (string.IsNullOrEmpty(NickName.Text))
                {
                    await DisplayAlert(GlobalVariable.prompt, "请输入昵称", "确定");
                    return;
                }
                var areaaddress = "";
                var address = "";
                // A visible district picker means the selected city has districts, so the district
                // is required as the deepest level.
                if (Picker_Qu.IsVisible)
                {
                    if (Picker_Qu.SelectedIndex < 0)
                    {
                        if (Picker_Sheng.SelectedIndex < 0)
                        {
                            address = "";
                            areaaddress = "0";
                        }
                        else
                        {
                            await DisplayAlert(GlobalVariable.prompt, "请选择完整常驻地址", "确定");
                            return;
                        }

                    }
                    else
                    {
                        // For example, provinces "A", city "B" and district "C" with DateID 305
                        // give address "A-B-C" and areaaddress "305".
                        address = shengDic[Picker_Sheng.SelectedIndex].Name + "-" +
                        shiDic[Picker_Shi.SelectedIndex].Name + "-" + quDic[Picker_Qu.SelectedIndex].Name;
                        areaaddress = (quDic[Picker_Qu.SelectedIndex].DateID).ToString();
                    }
                }
                else
                {
                    if (Picker_Shi.SelectedIndex < 0)
                    {
                        if (Picker_Sheng.SelectedIndex < 0)
                        {
                            address = "";
                            areaaddress = "0";
                        }
                        else
                        {
                            await DisplayAlert(GlobalVariable.prompt, "请选择完整常驻地址", "确定");
                            return;
                        }
                    }
                    else
                    {
                        address = shengDic[Picker_Sheng.SelectedIndex].Name + "-" + shiDic[Picker_Shi.SelectedIndex].Name;
                        areaaddress = (shiDic[Picker_Shi.SelectedIndex].DateID).ToString();
                    }
                }

                // Values are ordered nickname, description, area ID, address text. Clearing the
                // area sends "0" and an empty address.
                _customerInfoService.EditInfoElement(new EditInfoElementRequestModel
                {
                    EditElement = _editElement,
                    Values = new[] { NickName.Text, Descripition.Text, areaaddress, address }
                });
                _helper.ShowMessage("提交成功");
                PropertiesHelper.PopPage(this);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Changing the province clears both lower levels and shows the district picker again. The
        /// selected province's DateID is then used as the parent ID to load its cities.
        /// </summary>
        private void ShengPicker_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Picker_Shi.Items.Clear();
            shiDic.Clear();
            Picker_Qu.Items.Clear();
            quDic.Clear();
            Picker_Qu.IsVisible = true;
            Lable_Qu.IsVisible = true;
            if (Picker_Sheng.SelectedIndex >= 0)
            {
                var shil = _userInfo.GetAreaByPID(shengDic[Picker_Sheng.SelectedIndex].DateID);
                for (int i = 0; i < shil.Count; i++)
                {
                    Picker_Shi.Items.Add(shil[i].Name);
                    shiDic.Add(i, shil[i]);
                }
            }

        }

        private void ShiPicker_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Picker_Qu.Items.Clear();
            quDic.Clear();
            if (Picker_Shi.SelectedIndex >= 0)
            {
                var qul = _userInfo.GetAreaByPID(shiDic[Picker_Shi.SelectedIndex].DateID);
                // A city with no child areas hides the district picker, so submit takes the
                // city-only branch and stores the city's DateID.
                if (qul.Count <= 0)
                {
                    Picker_Qu.IsVisible = false;
                    Lable_Qu.IsVisible = false;
                    return;
                }
                else
                {
                    Picker_Qu.IsVisible = true;
                    Lable_Qu.IsVisible = true;
                    for (int i = 0; i < qul.Count; i++)
                    {
                        Picker_Qu.Items.Add(qul[i].Name);
                        quDic.Add(i, qul[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Lists every area that shares the given area's parent, records each one under its item
        /// index, and selects the entry whose DateID matches the given area. A null area is
        /// replaced by one with PID 1 and DateID 0, which lists the top-level areas.
        /// </summary>
        public void Pivker_List(Picker picker, Area area, Dictionary<int, Area> Dic)
        {

            if (area == null)
            {
                area = new Area();
                area.PID = 1;
                area.DateID = 0;
            }
            var shil = _userInfo.GetAreaByPID(area.PID);
            for (int i = 0; i < shil.Count; i++)
            {
                picker.Items.Add(shil[i].Name);
                Dic.Add(i, shil[i]);
                if (shil[i].DateID == area.DateID)
                {
                    picker.SelectedIndex = i;
                }
            }
        }

    }
}
