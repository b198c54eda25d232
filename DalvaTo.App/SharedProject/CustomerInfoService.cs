/*
 * Wraps profile and account calls: each method passes a request and one ApiFunctionType code to
 * its own BaseService and returns the typed response as is. Where a call needs no input from the
 * caller, the method builds the request itself, either the int 0 or a new empty request model, so
 * those methods take no arguments. The class is registered with Xamarin.Forms DependencyService
 * through an assembly attribute.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    /// <summary>
    /// Profile calls: each method is one API function code.
    /// </summary>
    public class CustomerInfoService : ICustomerInfoService
    {
        /// <summary>
        /// Created in the constructor; every call of this instance goes through it.
        /// </summary>
        BaseService _baseService;
        public CustomerInfoService()
        {
            _baseService = new BaseService();
        }

        /// <summary>
        /// Takes and returns the simple-info models; SubmitSimpleCustomerInfo below sends the
        /// edited version under a separate code.
        /// </summary>
        public CustomerPersonInfoSimpleResponseModel ViewSimpleCustomerInfo(CustomerPersonInfoSimpleRequestModel model)
        {
            return _baseService.RequestAndResponse<CustomerPersonInfoSimpleRequestModel, CustomerPersonInfoSimpleResponseModel>(model, ApiFunctionType.获取用户简单信息);
        }

        public CustomerPersonInfoSimpleSubmitResponseModel SubmitSimpleCustomerInfo(CustomerPersonInfoSimpleSubmitRequestModel model)
        {
            return _baseService.RequestAndResponse<CustomerPersonInfoSimpleSubmitRequestModel, CustomerPersonInfoSimpleSubmitResponseModel>(model, ApiFunctionType.提交用户简单信息);
        }

        public CustomerPersonalInfoResponseModel ViewCustomerHomePageJson(CustomerPersonalInfoRequestModel model)
        {
            return _baseService.RequestAndResponse<CustomerPersonalInfoRequestModel, CustomerPersonalInfoResponseModel>(model, ApiFunctionType.个人主页);
        }

        public CustomerPersonalInfoModResponseModel SubmitCustomerInfo(CustomerPersonalInfoModRequestModel model)
        {
            return _baseService.RequestAndResponse<CustomerPersonalInfoModRequestModel, CustomerPersonalInfoModResponseModel>(model, ApiFunctionType.个人资料修改);
        }

        public EditInfoElementResponseModel EditInfoElement(EditInfoElementRequestModel model)
        {
            return _baseService.RequestAndResponse<EditInfoElementRequestModel, EditInfoElementResponseModel>(model, ApiFunctionType.个人资料单条上传修改);
        }

        public UIDModel GetUserUID()
        {
            // Sends the int 0 because the call has no input; GetUserStatus does the same.
            return _baseService.RequestAndResponse<int, UIDModel>(0, ApiFunctionType.获取用户UID);
        }

        public UserTypeModel GetUserStatus()
        {
            return _baseService.RequestAndResponse<int, UserTypeModel>(0, ApiFunctionType.用户当前的状态);
        }

        public UserInfoCheckResponseModel CheckUserInfo()
        {
            // A freshly built UserInfoCheckRequestModel is sent with its default values;
            // PersonlInfo and BusinessAgentInfo below do the same with their own request types.
            return _baseService.RequestAndResponse<UserInfoCheckRequestModel, UserInfoCheckResponseModel>(new UserInfoCheckRequestModel(), ApiFunctionType.用户信息认证);
        }

        public PersonlInfoPageModel PersonlInfo()
        {
            return _baseService.RequestAndResponse<PersonlInfoPageRequestModel, PersonlInfoPageModel>(new PersonlInfoPageRequestModel(), ApiFunctionType.主页个人信息);
        }

        public BusinessAgentInfoModel BusinessAgentInfo()
        {
            return _baseService.RequestAndResponse<BusinessAgentInfoRequestModel, BusinessAgentInfoModel>(new BusinessAgentInfoRequestModel(), ApiFunctionType.代理商信息);
        }
    }
}
