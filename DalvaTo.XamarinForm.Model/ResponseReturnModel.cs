/*
 * Reports a response's ID and whether that response was chosen.
 */
namespace DalvaTo.XamarinForm.Model
{
   public class ResponseReturnModel
    {
       /// <summary>
       /// 订单编号
       /// </summary>
       public int responseID { get; set; }

       public bool IsChoose { get; set; }
    }
}
