/*
 * Submits one idea entry to the server through a BaseService that this service owns, under
 * InsertIdeaInfo. It returns the server's response model, or rethrows any failure as a plain
 * Exception that keeps the message.
 */
using DalvaTo.App.Service.HttpRequest;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using System;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.App.SharedProject
{
    public class IdeaInfoService : IIdeaInfoService
    {
        BaseService _baseService;

        public IdeaInfoService()
        {
            _baseService = new BaseService();
        }

        public IdeaInfoResponseModel Insert(IdeaInfoModel model)
        {
            try
            {
              return  _baseService.RequestAndResponse<IdeaInfoModel, IdeaInfoResponseModel>(model, ApiFunctionType.InsertIdeaInfo);
            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }
        }
    }
}
