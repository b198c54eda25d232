/*
 * An empty request type, and a chat entry made of an Id and a nickname.
 */
using System.Runtime.CompilerServices;
namespace DalvaTo.XamarinForm.Model
{
    public class MyChatInfoRequest
    {
    }

    public class MyChatInfo
    {
        public int Id { get; set; }
        public string NickName { get; set; }
    }
}
