using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ScnPage.Plugin.Abstractions;

using Newtonsoft.Json.Linq;

using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Images;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using PellaTec.XamarinForms.ImageJCrop;
using DalvaTo.XamarinForm.PopUpPages;
using DalvaTo.XamarinForm.ViewModel;
using Plugin.Connectivity;
using Plugin.Media;
using Plugin.Media.Abstractions;
using DalvaTo.XamarinForm.Converter;
using System.Net.Http;
using System.Net.Http.Headers;
using ImageCircle.Forms.Plugin.Abstractions;
using DalvaTo.XamarinForm.Effect;
using DalvaTo.XamarinForm.UITemplate.Device;

namespace DalvaTo.XamarinForm.Views
{
	public partial class ProfilesEditPage : AppBasePage
	{
        #region 控件初始化
        /// <summary>
        /// Empty constructor that never calls InitializeComponent, so no XAML content is loaded for
        /// this page.
        /// </summary>
        public ProfilesEditPage ()
		{
			            
        }
        #endregion
    }
}
