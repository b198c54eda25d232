using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{ /// <summary>
  /// 平台推荐小二
  /// </summary>
    public interface IPlantFormRecommService
    {
        /// <summary>
        /// 我的需求点击平台推荐弹出列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        List<RecommendServantResponseModel> RecommendServant(RecommendServantRequestModel model);
    }
}
