/*
 * Declares two payment-page reads, both keyed by the same DemandIDandResponseID pair.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IShowPayDemandService
    {
        ShowPayDemandDetailReturnModel ShowPayDemandDetail(DemandIDandResponseID model);

        AlipayOrderStringModel GetAlipayOrderString(DemandIDandResponseID model);
    }
}
