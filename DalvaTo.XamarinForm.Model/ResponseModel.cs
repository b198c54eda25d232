/*
 * Carries a success flag together with a message text.
 */
namespace DalvaTo.XamarinForm.Model
{
    public class ResponseModel
    {
        public bool Status { get; set; }
        public string Message { get; set; }
    }
}
