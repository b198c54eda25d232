/*
 * Declares an internal demand lookup contract that uses one model type for both list and single
 * reads.
 */
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using System.Linq;

namespace DalvaTo.XamarinForm.Services
{
    interface ICustomerDatingDemandService
    {
        /// <summary>
        /// Both filters are nullable and default to null, so either may be omitted.
        /// </summary>
        IQueryable<CustomerDatingDemanCreatRequestdModel> GetAll(OrderStatus? status = null, DatingType? DatingType = null);
        CustomerDatingDemanCreatRequestdModel GetUserByID(int UID, int DemandID);
        CustomerDatingDemanCreatRequestdModel GetDemandById(int id);
    }
}
