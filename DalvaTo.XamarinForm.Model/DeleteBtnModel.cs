/*
 * Pairs a demand ID with whether its delete button shows.
 */
namespace DalvaTo.XamarinForm.Model
{
   public class DeleteBtnModel
   {
       public int DemandId { get; set; }
       public bool IsShowBtn { get; set; }

   }
}
