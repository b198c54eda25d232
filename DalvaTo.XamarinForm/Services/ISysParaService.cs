/*
 * Declares system-parameter reads: condition lists filtered by GetSysParaType, a ratio chosen by
 * dating time, and profit.
 */
using DalvaTo.XamarinForm.Model;
using System;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{
    public interface ISysParaService
    {
        List<SysParaResponseModel> GetSysparaForDemandCondition(AppEnumDefine.GetSysParaType type);

        RatioModel GetRatioByDatingTime(DateTime datingTime);

        ProfitModel GetProfit();
    }
}
