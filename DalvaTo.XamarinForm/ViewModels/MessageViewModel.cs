using System;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.ViewModels
{
    /// <summary>
    /// A row of the message list: a notice, or a conversation with its unread count.
    /// </summary>
    public class MessageViewModel
    {
        public string ClickImage { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public DateTime SendTime { get; set; }
        public int Count { get; set; }
        public bool IsChatCountVisible { get; set; }
        public MessageDealModel DealModel { get; set; }
    }

    /// <summary>
    /// What a tap or a delete on a message row works on.
    /// </summary>
    public class MessageDealModel
    {
        public int Id { get; set; }
        public ClientMessageType ClientType { get; set; }
        public int DemandId { get; set; }
        public string SendId { get; set; }
        public int OrderId { get; set; }
    }
}
