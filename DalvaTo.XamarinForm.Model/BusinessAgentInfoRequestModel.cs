using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商家服务的Request
    /// </summary>
    public class BusinessAgentInfoRequestModel
    {
  
    }
}
