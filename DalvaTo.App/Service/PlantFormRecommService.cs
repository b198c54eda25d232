/*
 * Asks the API for recommended servants for a request model by forwarding it to BaseService under
 * ApiFunctionType.RecommendServant.
 */
using System;
using System.Collections.Generic;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using DalvaTo.App.Service.HttpRequest;

namespace DalvaTo.App.Service
{
    public class PlantFormRecommService : IPlantFormRecommService
    {

        BaseService _baseService;

        public PlantFormRecommService()
        {
            _baseService = new BaseService();
        }

        public List<RecommendServantResponseModel> RecommendServant(RecommendServantRequestModel model)
        {
            try
            {
                return _baseService.RequestAndResponse<RecommendServantRequestModel, List<RecommendServantResponseModel>>
                    (model, ApiFunctionType.RecommendServant);
            }
            catch (Exception ex)
            {
                // Rethrowing this way keeps only the message, so callers lose the original
                // exception type and stack trace.
                throw new Exception(ex.Message);
            }
        }
    }
}
