/*
 * Builds the background choice list: one BgResponseModel per image name, with white as the default
 * color.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.ViewModels;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Views
{
    public class BgViewModel : ListViewModelBase<BgResponseModel, BgRequestModel>
    {
        protected override List<BgResponseModel> GetData(BgRequestModel obj)
        {
            string[] bgs = new string[] { "bgtesta.jpg", "bgtestb.jpg", "bgtestc.jpg", "bgtestd.jpg" };
            List<BgResponseModel> lst = new List<BgResponseModel>();
            foreach (var item in bgs)
            {
                string bgColor = "#FFFFFF";
                // Exact string match; if MyBg matches no name, every entry stays white.
                if (obj.MyBg == item)
                {
                    bgColor = "#FFAEB9";
                }
                lst.Add(new BgResponseModel { Image = item,BgColor = bgColor });
            }
            return lst;
        }
    }
}
