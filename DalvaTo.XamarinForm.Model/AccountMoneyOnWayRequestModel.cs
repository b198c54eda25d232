namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 钱包-在途金额查询，请求参数
    /// </summary>
    public class AccountMoneyOnWayRequestModel
    {
      
    }
}
