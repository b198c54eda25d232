/*
 * An empty profit request, plus a response with recommendation expense and income strings.
 */
namespace DalvaTo.XamarinForm.Model
{
    public class ProfitRequestModel
    {
    }

    public class ProfitModel
    {
        public string RecommendExpense { get; set; }

        public string RecommendIncome { get; set; }
    }
}
