/*
 * Declares one charge-back lookup mapping a request model to a response model.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IChargeBackService
    {
        ChargeBackInfoResponseModel GetBusinessRoom(ChargeBackInfoRequestModel model);
    }
}
