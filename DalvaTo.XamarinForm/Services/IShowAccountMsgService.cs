/*
 * Declares account calls: a balance read, a withdrawal request, and a parameterless pay-string
 * lookup.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IShowAccountMsgService
    {
        CustomerAmountAccountModel ShowAccountBalance();

        WithdrawalModel Withdrawal(WithdrawalRequstModel model);

        GetPayTreasureStringModel GetPayTreasureString();
    }
}
