/*
 * Carries only the order ID for a room order payment.
 */
using System.Runtime.CompilerServices;
namespace DalvaTo.XamarinForm.Model
{
    public class RoomOrderPay
    {
       
        public int orderID { get; set; }
      
    }

    

}
