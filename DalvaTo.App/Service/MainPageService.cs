/*
 * Fetches the main page data and uploads the user's map location through BaseService. Each method
 * only pairs a request value with an ApiFunctionType and returns what RequestAndResponse gives
 * back.
 */
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using DalvaTo.App.Service.HttpRequest;

namespace DalvaTo.App.Service
{
    public class MainPageService : IMainPageService
    {
        BaseService _baseService;
        public MainPageService()
        {
            _baseService = new BaseService();
        }
        public MainPageInfoModel GetMainPageInfo()
        {
            // The integer 0 is sent as the request body for this call.
            return _baseService.RequestAndResponse<int, MainPageInfoModel>(0, ApiFunctionType.GetMainPageInfo);
        }

        public UpdateMapLocationModel SetLocation(UpdateMapLocationModel model)
        {
            return _baseService.RequestAndResponse<UpdateMapLocationModel, UpdateMapLocationModel>(model, ApiFunctionType.UpdateLocation);
        }
    }
}
