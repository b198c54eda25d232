using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// Contract for loading rating parameters, the user being rated, and submitting a rating.
    /// </summary>
    public interface IRatingService
    {
        /// <summary>
        /// Rating parameters take no input.
        /// </summary>
        List<RatingResponseModel> GetRatingPara();

        /// <summary>
        /// 获取需要评分用户的信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        RatingResponseUserInfoModel GetRatingUserInfo(RatingRequestUserInfoModel model);

        /// <summary>
        /// 提交评分
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        BoolResultModel SetRating(RatingRequestModel model);
    }
}
