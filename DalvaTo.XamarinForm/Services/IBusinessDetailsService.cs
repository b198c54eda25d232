using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// 获取业务详情接口
    /// </summary>
    public interface IBusinessDetailsService
    {
        /// <summary>
        /// 获取业务详情
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        BusinessDetailsReturnModel GetBusinessDetails(BusinessDetailsModel model);
    }
}
