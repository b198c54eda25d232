/*
 * Wraps demand calls for the app: each method hands its request model and one ApiFunctionType code
 * to a BaseService, and returns the typed result that BaseService.RequestAndResponse gives back.
 * The types travel as pairs: the first type argument is what is sent, the second is what is read
 * back. Three calls send the literal int 0 because they carry no input of their own. Four calls
 * read Result off a BoolResultModel and return a bare bool. The class is registered with
 * Xamarin.Forms DependencyService through an assembly attribute, so callers get it from there.
 */
using System.Collections.Generic;
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    /// <summary>
    /// Demand calls: each method is one API function code.
    /// </summary>
    public class CustomerDemandService : ICustomerDemandService
    {
        /// <summary>
        /// Built once in the constructor and used by every method, so all calls of one instance
        /// share it.
        /// </summary>
        BaseService _baseService;
        public CustomerDemandService()
        {
            _baseService = new BaseService();
        }

        /// <summary>
        /// One of two calls that return a SplitPageResult wrapper instead of a plain list; the
        /// caller reads the page's rows from it.
        /// </summary>
        public SplitPageResult<DemandChooseReturnModel> DemandChooseShow(DemandChooseModel model)
        {
            return _baseService.RequestAndResponse<DemandChooseModel, SplitPageResult<DemandChooseReturnModel>>(model, ApiFunctionType.响应选择显示);
        }

        public CustomerDatingCreateResponseModel DemandCreate(CustomerDatingDemanCreatRequestdModel model)
        {
            return _baseService.RequestAndResponse<CustomerDatingDemanCreatRequestdModel, CustomerDatingCreateResponseModel>(model, ApiFunctionType.需求发布);
        }

        public DatingDemandDetailsReturnModel DemandDetails(DatingDemandDetailsRequestModel model)
        {
            return _baseService.RequestAndResponse<DatingDemandDetailsRequestModel, DatingDemandDetailsReturnModel>(model, ApiFunctionType.需求详情);
        }

        public List<ResponseReturnModel> DemandResponseChoose(ResponseChooseRequestModel model)
        {
            return _baseService.RequestAndResponse<ResponseChooseRequestModel, List<ResponseReturnModel>>(model, ApiFunctionType.响应者详情);
        }

        /// <summary>
        /// Returns a plain list; GetDemandTableList below takes DemandSercheRequestTableModel
        /// instead and wraps the same row type in a SplitPageResult.
        /// </summary>
        public List<DemandSercheResponseModel> DemandSerch(DemandSercheRequestModel info)
        {
            return _baseService.RequestAndResponse<DemandSercheRequestModel, List<DemandSercheResponseModel>>(info, ApiFunctionType.需求搜索);
        }

        public bool IsUserPublishDemand(DatingDemandDetailsRequestModel model)
        {
            // Reads Result straight off the BoolResultModel, so the caller gets a bool; the same
            // request model also drives DemandDetails and IsThisPublishDemand under other codes.
            return _baseService.RequestAndResponse<DatingDemandDetailsRequestModel, BoolResultModel>(model, ApiFunctionType.是否我的需求).Result;
        }

        public IsMyDatingDemandDetailsModel IsThisPublishDemand(DatingDemandDetailsRequestModel model)
        {
            return _baseService.RequestAndResponse<DatingDemandDetailsRequestModel, IsMyDatingDemandDetailsModel>(model, ApiFunctionType.当前是否存在正在进行的需求);
        }

        public List<ServantOrderStartReturnModel> ServantOrderStart(ServantOrderStartModel model)
        {
            return _baseService.RequestAndResponse<ServantOrderStartModel, List<ServantOrderStartReturnModel>>(model, ApiFunctionType.服务者订单开始);
        }

        public List<ServantOrderEndReturnModel> ServantOrderEnd(ServantOrderEndModel model)
        {
            return _baseService.RequestAndResponse<ServantOrderEndModel, List<ServantOrderEndReturnModel>>(model, ApiFunctionType.服务者订单结束);
        }

        public DemandOrderEndResponseModel DemandOrderEnd(DemandOrderEndModel model)
        {
            return _baseService.RequestAndResponse<DemandOrderEndModel, DemandOrderEndResponseModel>(model, ApiFunctionType.需求者订单结束确认);
        }

        /// <summary>
        /// Sends the same DemandOrderEndModel as DemandOrderEnd, but under another code, and reads
        /// back a list of that same model type instead of DemandOrderEndResponseModel.
        /// </summary>
        public List<DemandOrderEndModel> ChangStatus(DemandOrderEndModel model)
        {
            return _baseService.RequestAndResponse<DemandOrderEndModel, List<DemandOrderEndModel>>(model, ApiFunctionType.需求者订单修改状态);
        }

        public List<ServantOrderSelecReturntModel> ServantOrderSelect(ServantOrderSelectModel model)
        {
            return _baseService.RequestAndResponse<ServantOrderSelectModel, List<ServantOrderSelecReturntModel>>(model, ApiFunctionType.服务者登录订单查询);
        }

        public List<RecommendServantResponseModel> PlatformRecommend(RecommendServantRequestModel model)
        {
            return _baseService.RequestAndResponse<RecommendServantRequestModel, List<RecommendServantResponseModel>>(model, ApiFunctionType.响应选择平台推荐);
        }

        public SplitPageResult<DemandSercheResponseModel> GetDemandTableList(DemandSercheRequestTableModel info)
        {
            return _baseService.RequestAndResponse<DemandSercheRequestTableModel, SplitPageResult<DemandSercheResponseModel>>(info, ApiFunctionType.需求搜索列表);
        }

        public bool UserHasResponse()
        {
            // The int 0 fills the request slot because this check has no input; UserHasDemand
            // below does the same under its own code.
            return _baseService.RequestAndResponse<int, BoolResultModel>(0, ApiFunctionType.发布需求前查询是否有响应的需求).Result;
        }

        public bool UserHasDemand()
        {
            return _baseService.RequestAndResponse<int, BoolResultModel>(0, ApiFunctionType.需求响应前查询是否有发布的需求).Result;
        }

        public bool UserHasResponseThis(DemandResponseRequestModel model)
        {
            // Unlike the two checks above, this one sends a DemandResponseRequestModel that names
            // the demand to check.
            return _baseService.RequestAndResponse<DemandResponseRequestModel, BoolResultModel>(model, ApiFunctionType.需求响应前查询是否响应过该需求).Result;
        }
    }
}
