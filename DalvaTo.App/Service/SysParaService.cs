/*
 * Reads system settings from the API through BaseService: the choice options for a demand, the
 * subsidy and discount ratio for a dating time, and the current user's profit. Each method
 * forwards one value under its own ApiFunctionType and returns the typed reply unchanged.
 */
using System;
using System.Collections.Generic;
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.Service
{
    public class SysParaService : ISysParaService
    {
        BaseService _baseService;
        public SysParaService()
        {
            _baseService = new BaseService();
        }

        /// <summary>
        /// 获取系统参数 (the type asked for is sent as the request)
        /// </summary>
        public List<SysParaResponseModel> GetSysparaForDemandCondition(AppEnumDefine.GetSysParaType type)
        {
            // The enum value itself is the request body and selects which group of settings comes
            // back.
            return _baseService.RequestAndResponse<AppEnumDefine.GetSysParaType, List<SysParaResponseModel>>(type, ApiFunctionType.需求发布选择配置);
        }

        /// <summary>
        /// 按当前时间获取 补贴和优惠比例
        /// </summary>
        /// <returns></returns>
        public RatioModel GetRatioByDatingTime(DateTime datingTime)
        {
            // The DateTime is sent as the request body, so the ratio returned depends on that
            // time.
            return _baseService.RequestAndResponse<DateTime, RatioModel>(datingTime, ApiFunctionType.GetRatioByDatingTime);
        }

    
        /// <summary>
        /// 获取收益
        /// </summary>
        /// <returns></returns>
        public ProfitModel GetProfit()
        {
            // A freshly constructed ProfitRequestModel is sent with no fields set by this method.
            return _baseService.RequestAndResponse<ProfitRequestModel, ProfitModel>(new ProfitRequestModel(), ApiFunctionType.GetProfitByUserId);
        }
    }
}
