/*
 * Declares recommended-application calls, mixing model-based calls with calls keyed only by an
 * integer id or uid.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface ICustomerApplyRecommendedService
    {
        /// <summary>
        /// 用户申请
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool UserApplyRecommended(CustomerApplyRecommendedModel model);

        /// <summary>
        /// Takes the same request type as UserApplyRecommended but returns a response model instead
        /// of a bool.
        /// </summary>
        CustomerApplyRecommendedResponseModel UserEditMoney(CustomerApplyRecommendedModel model);

        CustomerApplyRecommendedStatusModel GetStutaUser(int id);

        bool UseraccpteStatus(int uid);
    }
}
