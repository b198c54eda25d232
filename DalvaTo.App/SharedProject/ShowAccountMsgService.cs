/*
 * Reads the customer's account balance, submits withdrawals and fetches a payment string. All
 * three go through one BaseService owned by this service. Only ShowAccountBalance wraps its call
 * in a try block.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;

namespace DalvaTo.App.SharedProject
{
    public class ShowAccountMsgService : IShowAccountMsgService
    {
        BaseService _baseService;
        public ShowAccountMsgService()
        {
            _baseService = new BaseService();
        }


        /// <summary>
        /// 显示用户当前的账户余额
        /// </summary>
        /// <returns></returns>
        public CustomerAmountAccountModel ShowAccountBalance()
        {
            try
            {
                // No input is needed, so 0 is sent as the int request value under AmountAccount.
                return _baseService.RequestAndResponse<int, CustomerAmountAccountModel>(0, ApiFunctionType.AmountAccount);
            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }
        }

        public WithdrawalModel Withdrawal(WithdrawalRequstModel model)
        {
            // This call has no try block, so exceptions from BaseService reach the caller
            // unchanged.
            return _baseService.RequestAndResponse<WithdrawalRequstModel, WithdrawalModel>(model, ApiFunctionType.UserWithdrawal);

        }

        public GetPayTreasureStringModel GetPayTreasureString()
        {

            // This sends 0 as the request value, like ShowAccountBalance, but without any
            // exception handling.
            return _baseService.RequestAndResponse<int, GetPayTreasureStringModel>(0,ApiFunctionType.GetPayTreasureString);
        }
    }
}
