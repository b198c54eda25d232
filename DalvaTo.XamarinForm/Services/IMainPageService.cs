/*
 * Declares main-page reads and a location update that takes and returns the same
 * UpdateMapLocationModel type.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IMainPageService
    {
        /// <summary>
        /// 获取首页及其地图页面信息
        /// </summary>
        /// <returns></returns>
        MainPageInfoModel GetMainPageInfo();

        UpdateMapLocationModel SetLocation(UpdateMapLocationModel model);
    }
}
