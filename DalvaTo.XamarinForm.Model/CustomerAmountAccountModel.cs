/*
 * Holds a customer's balance, payout account, real name and poundage, with pending withdrawal
 * amounts in a nested object.
 */
namespace DalvaTo.XamarinForm.Model
{
    public class CustomerAmountAccountModel
    {
        public int UserID { get; set; }
        public decimal Balance { get; set; }
        public string AmoutAccount { get; set; }
        public string RealName { get; set; }
        /// <summary>
        /// Reference property, so it stays null until assigned.
        /// </summary>
        public WithdrawingModel Withdrawing { get; set; }
        public decimal Poundage { get; set; }
    }
    public class WithdrawingModel
    {
        public decimal Withdrawing { get; set; }
        public decimal Poundage { get; set; }
    }
}
