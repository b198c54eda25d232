/*
 * Declares the demand-side operations: browsing and searching demands, creating and viewing them,
 * picking responses, and moving orders through start and end steps. Paged reads return
 * SplitPageResult; most other reads return plain lists.
 */
using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;


namespace DalvaTo.XamarinForm.Services
{
    public interface ICustomerDemandService
    {
        /// <summary>
        /// Home页Demand model 具体展示页面 
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        SplitPageResult<DemandChooseReturnModel> DemandChooseShow(DemandChooseModel model);

        /// <summary>
        /// 创建新的需求单
        /// </summary>
        /// <param name="model">需求单</param>
        /// <returns></returns>
        CustomerDatingCreateResponseModel DemandCreate(CustomerDatingDemanCreatRequestdModel model);

        /// <summary>
        /// 需求单的详情页面视图
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        DatingDemandDetailsReturnModel DemandDetails(DatingDemandDetailsRequestModel model);

        List<ResponseReturnModel> DemandResponseChoose(ResponseChooseRequestModel model);

        List<DemandSercheResponseModel> DemandSerch(DemandSercheRequestModel info);

        /// <summary>
        /// 判断这个约会是否是本用户发布的
        /// </summary>
        /// <returns></returns>
        bool IsUserPublishDemand(DatingDemandDetailsRequestModel model);

        /// <summary>
        /// 判断这个约会是否是本用户发布的
        /// </summary>
        /// <returns></returns>
        IsMyDatingDemandDetailsModel IsThisPublishDemand(DatingDemandDetailsRequestModel model);

        List<ServantOrderStartReturnModel> ServantOrderStart(ServantOrderStartModel model);

        List<ServantOrderEndReturnModel> ServantOrderEnd(ServantOrderEndModel model);

        DemandOrderEndResponseModel DemandOrderEnd(DemandOrderEndModel model);

        /// <summary>
        /// Takes a DemandOrderEndModel and returns a list of that same type, unlike DemandOrderEnd,
        /// which returns a single response model.
        /// </summary>
        List<DemandOrderEndModel> ChangStatus(DemandOrderEndModel model);

        List<ServantOrderSelecReturntModel> ServantOrderSelect(ServantOrderSelectModel model);

        /// <summary>
        /// Uses the same request and response types as IPlantFormRecommService.RecommendServant.
        /// </summary>
        List<RecommendServantResponseModel> PlatformRecommend(RecommendServantRequestModel model);

        /// <summary>
        /// Returns the same DemandSercheResponseModel items as DemandSerch, but wrapped in a
        /// SplitPageResult and driven by a table-specific request.
        /// </summary>
        SplitPageResult<DemandSercheResponseModel> GetDemandTableList(DemandSercheRequestTableModel info);

        /// <summary>
        /// UserHasResponse and UserHasDemand take no arguments, so no user is passed in;
        /// UserHasResponseThis narrows the check with a request model.
        /// </summary>
        bool UserHasResponse();

        bool UserHasDemand();

        bool UserHasResponseThis(DemandResponseRequestModel model);

    }
}
