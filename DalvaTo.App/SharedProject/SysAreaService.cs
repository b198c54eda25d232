/*
 * Loads the full list of areas from the server by sending 0 as the request value under AreaInfo,
 * through a BaseService owned by this service. Errors reach the caller unchanged.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using System.Collections.Generic;

namespace DalvaTo.App.SharedProject
{
    public class SysAreaService : ISysAreaService
    {
        BaseService _baseService;


        public SysAreaService()
        {
            _baseService = new BaseService();
        }

        public List<SysAreaModel> GetAllAreas()
        {
           return _baseService.RequestAndResponse<int, List<SysAreaModel>>(0, XamarinForm.Model.EnumDefine.ApiFunctionType.AreaInfo);
        }
    }
}
