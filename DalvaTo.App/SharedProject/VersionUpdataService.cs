/*
 * Fetches version information from the backend in one blocking BaseService call that sends an
 * empty request model, and rethrows any failure as a plain Exception that keeps only the message.
 */
using System;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.App.Service.HttpRequest;

namespace DalvaTo.App.SharedProject
{
    public class VersionUpdataService : IVersionUpdataService
    {
        /// <summary>
        /// Each instance creates its own BaseService in the constructor and reuses it for every
        /// GetVersion call.
        /// </summary>
        BaseService _baseService;
     
        public VersionUpdataService()
        {
            _baseService = new BaseService();
        }

        public VersionUpdataModel GetVersion()
        {
            try
            {
                // An empty request model is sent on each call.
                return _baseService.RequestAndResponse<VersionUpdataRequestModel, VersionUpdataModel>(new VersionUpdataRequestModel(), ApiFunctionType.GetVersionReq);
            }
            catch (Exception ex)
            {
                
                throw new Exception(ex.Message);
            }
        }
    }
}
