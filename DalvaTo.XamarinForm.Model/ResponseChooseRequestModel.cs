namespace DalvaTo.XamarinForm.Model
{
   /// <summary>
   /// Pages through the choices for one response, using lower-case responseID as sent.
   /// </summary>
   public class ResponseChooseRequestModel
    {
       /// <summary>
       /// 响应单编号
       /// </summary>
       public int responseID { get; set; }
       /// <summary>
       /// 分页参数
       /// </summary>
       public PageModel Page { get; set; }
    }
}
