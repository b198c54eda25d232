using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IIdeaInfoService
    {
        /// <summary>
        /// 意见反馈
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        IdeaInfoResponseModel Insert(IdeaInfoModel model);
    }
}
