/*
 * Lets the user choose tags for one profile field (personal tags, state tags or interests) and
 * then send that choice. The constructor reads the options for the field from the system
 * parameters and adds one toggle button per option to a three-column grid. Buttons that match the
 * incoming values start out selected. Each toggle updates both the button's TagModel and the
 * _value array, which is what gets submitted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using AppEnumDefine = DalvaTo.XamarinForm.Model.AppEnumDefine;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Edit_TagPage : AppBasePage
    {
        private readonly ISysParaService _sysParaService;
        private readonly ICustomerInfoService _customerInfoService;
        private List<SysParaResponseModel> _sysList;

        private EditElement _editElement;
        /// <summary>
        /// The sex opposite to the one passed in. It is set only for Man or Woman; any other sex
        /// leaves its default.
        /// </summary>
        private Sex _noSex;
        /// <summary>
        /// The current selection. It starts as the caller's array and may be null until the first
        /// toggle; each toggle then replaces it with a new array.
        /// </summary>
        private String[] _value;
        public Edit_TagPage(EditElement editElement,string[] value,Sex sex)
        {
            if (sex==Sex.Man)
            {
                _noSex = Sex.Woman;
            }
            if (sex == Sex.Woman)
            {
                _noSex = Sex.Man;
            }
            _value = value;
            _editElement = editElement;
            _sysParaService = DependencyService.Get<ISysParaService>();
            _customerInfoService = DependencyService.Get<ICustomerInfoService>();
            InitializeComponent();
            Title = EnumDefine.NameOf(editElement);
            // Each branch below expects _sysList to hold an entry of its SysParaType, since Find
            // returns null when none matches.
            _sysList = _sysParaService.GetSysparaForDemandCondition(AppEnumDefine.GetSysParaType.None);
            var paraValues = new string[]{};
            if (_editElement==(EditElement.AttrTags))
            {
                // Each option's Remark must parse as an int. Options whose Remark equals the
                // opposite sex are dropped, so a man sees only tags that are not marked for women.
                paraValues = _sysList.Find(o => o.Type == SysParaType.PersonnalTags).Para.Where(o =>int.Parse(o.Remark)!=(int)_noSex).Select(o=>o.Value).ToArray();
            }
            if (_editElement == (EditElement.StateTags))
            {
                paraValues = _sysList.Find(o => o.Type == SysParaType.StateTags).Para.Select(o => o.Value).ToArray();
            }
            if (_editElement == (EditElement.Hobby))
            {
                paraValues = _sysList.Find(o => o.Type == SysParaType.Interest).Para.Select(o => o.Value).ToArray();
            }
            // i places buttons in reading order, three per row: i=4 goes to column 1 (4%3) of row
            // 1 (4/3).
            int i = 0;
            foreach (var item in paraValues)
            {
                var btn = new Button
                {
                    Text = item,
                    TextColor = Color.FromHex("#3C3C3C"),
                    BackgroundColor = Color.FromHex("#EBEBEB"),
                    BorderColor = Color.FromHex("#EBEBEB"),
                    FontSize = 12,
                    BorderRadius = 10,
                    BorderWidth = 1,
                    HeightRequest = Device.OnPlatform(25, 50, 50),
                    BindingContext = new TagModel()
                    {
                        IsSelect = false,
                        Text = item
                    }
                };
                // Options already in the caller's values start highlighted and marked as selected,
                // so the first click on them removes them.
                if (value != null && value.Any(o => o == item))
                {
                    btn.TextColor = Color.White;
                    btn.BorderColor= Color.FromHex("#FF5151");
                    btn.BackgroundColor = Color.FromHex("#FF5151");
                    var tagModel = (TagModel)btn.BindingContext;
                    tagModel.IsSelect = true;
                }
                btn.Clicked += ButtonOnClicked;
                Tags.Children.Add(btn, i%3, i/3);
                i++;
            }
        }

        /// <summary>
        /// Flips the clicked button between the grey and red styles and keeps _value in step. A
        /// null _value is treated as empty. Remove drops only the first matching text.
        /// </summary>
        void ButtonOnClicked(object sender, EventArgs eventArgs)
        {
            var btn = (Button)sender;
            var tagModel = (TagModel) btn.BindingContext;
            if (tagModel.IsSelect)
            {
                btn.TextColor = Color.FromHex("#3C3C3C");
                btn.BorderColor= Color.FromHex("#EBEBEB");
                btn.BackgroundColor = Color.FromHex("#EBEBEB");
                tagModel.IsSelect = false;
                var list = (_value ?? new string[0]).ToList();
                list.Remove(tagModel.Text);
                _value = list.ToArray();
                return;
            }
            btn.TextColor = Color.White;
            btn.BorderColor= Color.FromHex("#FF5151");
            btn.BackgroundColor = Color.FromHex("#FF5151");
            tagModel.IsSelect = true;
            // A tag is added only when its button was unselected, so as long as _value began
            // without repeats it stays that way.
            var list1 = (_value ?? new string[0]).ToList();
            list1.Add(tagModel.Text);
            _value = list1.ToArray();

        }

        /// <summary>
        /// Sends the field and the current selection, shows a message and closes the page. If any
        /// of these steps throws, the exception is caught and the rest are skipped, so the page
        /// stays open.
        /// </summary>
        private async void Button_OnClicked(object sender, EventArgs e)
        {
            try
            {
         
                    _customerInfoService.EditInfoElement(new EditInfoElementRequestModel()
                    {
                        EditElement = _editElement,
                        Values = _value
                    });
                    _helper.ShowMessage("提交成功");
                    PropertiesHelper.PopPage(this);

                
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Does the same selection toggle for a given button, but changes only its border colour,
        /// using white rather than grey for an unselected tag.
        /// </summary>
        public void tagsLab_Click(Button button)
        {
            var tagModel = (TagModel)button.BindingContext;
            if (tagModel.IsSelect)
            {
                button.BorderColor = Color.White;
                tagModel.IsSelect = false;
                var list = (_value ?? new string[0]).ToList();
                list.Remove(tagModel.Text);
                _value = list.ToArray();
                return;
            }
            button.BorderColor = Color.FromHex("#FF5151");
            tagModel.IsSelect = true;
            var list1 = (_value ?? new string[0]).ToList();
            list1.Add(tagModel.Text);
            _value = list1.ToArray();
        }
    }
}
