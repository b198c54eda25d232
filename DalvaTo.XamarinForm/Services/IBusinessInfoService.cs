using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// 业务列表接口
    /// </summary>
    public interface IBusinessInfoService
    {
        /// <summary>
        /// 业务列表
        /// </summary>
        /// <returns></returns>
        SplitPageResult<BusinessInfoListResponseModel> GetBusinessLst(BusinessInfoListRequest model);
    }
}
