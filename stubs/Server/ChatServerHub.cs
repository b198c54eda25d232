// Stand-in server: the chat hub "ChatServerHub". The app calls ReceiveClientData(json, typeName)
// with the project's own request classes (DalvaTo.Chat.Common); chat messages and notices go to
// the receiver's connections through the client method ReceiveMessage(content, typeName), and are
// kept (and sent again at the receiver's next login) until the receiver acknowledges them.
using System;
using System.Collections.Generic;
using System.Linq;
using DalvaTo.Chat.Common;
using Newtonsoft.Json;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    /// <summary>
    /// Unlike a SignalR hub, which derives from Hub and takes the caller's connection from its
    /// Context, this class derives from nothing. Every entry point is given the connection id, and
    /// messages go out only through Transport. While Transport is null, messages are still kept,
    /// replayed and acknowledged, but none is sent.
    /// </summary>
    public class ChatServerHub
    {
        public const string Name = "ChatServerHub";

        private class Login
        {
            public User User;
            public string Token;
        }

        public class KeptMessage
        {
            public int ReceiverId;
            public bool Acknowledged;
            public ResponseData Data;
        }

        private readonly Store _store;
        private readonly Dictionary<string, Login> _logins = new Dictionary<string, Login>();
        public List<KeptMessage> Messages { get; } = new List<KeptMessage>();
        public SignalRServer Transport { get; set; }

        public ChatServerHub(Store store)
        {
            _store = store;
        }

        /// <summary>A hub method called by a client.</summary>
        public void Invoke(string connectionId, string method, string[] args)
        {
            if (method != "ReceiveClientData" || args.Length != 2) throw new InvalidOperationException("'" + method + "' method could not be resolved.");
            ReceiveClientData(connectionId, args[0], args[1]);
        }

        public void ReceiveClientData(string connectionId, string json, string typeName)
        {
            var type = Type.GetType(typeName);
            if (type == null || !typeof(RequestData).IsAssignableFrom(type)) throw new InvalidOperationException("未知的数据类型 " + typeName);
            var data = JsonConvert.DeserializeObject(json, type);
            lock (_store)
            {
                switch (data)
                {
                    case RequestLoginData login:
                        var user = _store.UserByToken(login.UserToken);
                        if (user == null) return;
                        _logins[connectionId] = new Login { User = user, Token = login.UserToken };
                        foreach (var kept in Messages.Where(m => m.ReceiverId == user.Id && !m.Acknowledged)) Deliver(connectionId, kept.Data);
                        break;
                    case RequestLogoutData logout:
                        foreach (var id in _logins.Where(l => l.Value.Token == logout.UserToken).Select(l => l.Key).ToList()) _logins.Remove(id);
                        break;
                    case RequestChatData chat:
                        Chat(chat);
                        break;
                    case RequestReceiveChatData ack:
                        Acknowledge(connectionId, ack.MessageId);
                        break;
                    case RequestReceiveClientData ack:
                        Acknowledge(connectionId, ack.MessageId);
                        break;
                }
            }
        }

        public bool IsOnline(int userId)
        {
            lock (_store) return _logins.Values.Any(l => l.User.Id == userId);
        }

        public void Disconnected(string connectionId)
        {
            lock (_store) _logins.Remove(connectionId);
        }

        private void Chat(RequestChatData chat)
        {
            var sender = _store.UserByToken(chat.SendUserToken);
            var receiver = _store.UserById(chat.ReceiveUserId);
            if (sender == null || receiver == null) return;
            Keep(receiver.Id, new ResponseChatData
            {
                MessageId = _store.NextId(),
                ChatType = ChatType.用户,
                ChatContentType = chat.ContentType,
                MessageContent = chat.Message,
                AudioContent = chat.Audio,
                SendTime = DateTime.Now,
                ReceiveUserId = receiver.Id,
                SendUserToken = chat.SendUserToken,
                SendUserNickName = sender.Profile.NickName,
                SendUserId = sender.Id,
                AudioDurationTime = chat.AudioDuration ?? 0,
                DemandId = chat.DemandId
            });
        }

        /// <summary>A notice to a user (order and demand events), routed by the app on its ClientMessageType.</summary>
        public void Notify(int receiverId, User sender, ClientMessageType type, string message, int demandId = 0, int responseId = 0, int orderId = 0)
        {
            lock (_store)
            {
                var receiver = _store.UserById(receiverId);
                if (receiver == null) return;
                Keep(receiverId, new ResponseClientData
                {
                    MessageId = _store.NextId(),
                    SendID = sender?.Id.ToString() ?? "0",
                    ReceiveID = receiverId.ToString(),
                    ClientType = type,
                    Message = message,
                    DemandID = demandId,
                    ResponseID = responseId,
                    OrderID = orderId,
                    ReceiveName = receiver.Profile.NickName,
                    SendName = sender?.Profile.NickName ?? "系统"
                });
            }
        }

        private void Keep(int receiverId, ResponseData data)
        {
            Messages.Add(new KeptMessage { ReceiverId = receiverId, Data = data });
            foreach (var l in _logins.Where(l => l.Value.User.Id == receiverId).ToList()) Deliver(l.Key, data);
        }

        private void Deliver(string connectionId, ResponseData data)
        {
            // The receiver's device keeps a chat message under the token it logged in with.
            if (data is ResponseChatData chat) chat.ReceiveUserToken = _logins[connectionId].Token;
            Transport?.Invoke(connectionId, "ReceiveMessage", JsonConvert.SerializeObject(data), data.GetType().FullName);
        }

        private void Acknowledge(string connectionId, long messageId)
        {
            if (!_logins.TryGetValue(connectionId, out var login)) return;
            foreach (var m in Messages.Where(m => m.ReceiverId == login.User.Id))
            {
                if ((m.Data as ResponseChatData)?.MessageId == messageId || (m.Data as ResponseClientData)?.MessageId == messageId) m.Acknowledged = true;
            }
        }
    }
}
