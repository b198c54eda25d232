using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// Contract for viewing and submitting customer profile data, status and agent info.
    /// </summary>
    public interface ICustomerInfoService
    {
        /// <summary>
        /// 查看系统个人信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        CustomerPersonInfoSimpleResponseModel ViewSimpleCustomerInfo(CustomerPersonInfoSimpleRequestModel model);

        /// <summary>
        ///  提交系统人员信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        CustomerPersonInfoSimpleSubmitResponseModel SubmitSimpleCustomerInfo(CustomerPersonInfoSimpleSubmitRequestModel model);

        /// <summary>
        /// 查看个人主页Json
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        CustomerPersonalInfoResponseModel ViewCustomerHomePageJson(CustomerPersonalInfoRequestModel model);

        /// <summary>
        /// 提交客户信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        CustomerPersonalInfoModResponseModel SubmitCustomerInfo(CustomerPersonalInfoModRequestModel model);

        /// <summary>
        /// 个人主页修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        EditInfoElementResponseModel EditInfoElement(EditInfoElementRequestModel model);

        /// <summary>
        /// Takes no argument, so the uid comes from the current session or local state.
        /// </summary>
        UIDModel GetUserUID();

        /// <summary>
        /// 获取用户状态信息
        /// </summary>
        /// <returns></returns>
        UserTypeModel GetUserStatus();

        /// <summary>
        /// 用户付款之前的判断
        /// </summary>
        /// <returns></returns>
        UserInfoCheckResponseModel CheckUserInfo();

        /// <summary>
        /// 个人主页详情页
        /// </summary>
        /// <returns></returns>
        PersonlInfoPageModel PersonlInfo();

        /// <summary>
        /// 商务经理个人信息
        /// </summary>
        /// <returns></returns>
        BusinessAgentInfoModel BusinessAgentInfo();

    }
}
