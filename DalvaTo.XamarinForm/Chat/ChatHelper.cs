/*
 * Keeps one shared SignalR hub connection for chat, sends typed requests and turns incoming
 * messages into app events. Connect builds and starts the connection under a lock, registers the
 * ReceiveMessage handler and queues a login request using the saved user's token. Incoming
 * payloads are resolved by type name, handed to DealResponseData.Create and handled on the main
 * thread. Their events are relayed through the static OnReceiveChatMessage and
 * OnReceiveClientMessage. Every outgoing request passes through SendMessage, which connects first
 * and then invokes ReceiveClientData with the JSON and the request's full type name.
 */
using DalvaTo.Chat.Common;
using DalvaTo.XamarinForm.Chat.DealData;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using System;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Chat
{
    public static class ChatHelper
    {
        /// <summary>
        /// The environment variable overrides the hub address. When it is unset, the built-in URL
        /// is used.
        /// </summary>
        private static string _chatServerUrl => Environment.GetEnvironmentVariable("DALVATO_CHAT_SERVER") ?? "https://chat.example/signalr/hubs";

        public static HubConnection _connectionChat;
        private static IHubProxy _chatHubProxy;
        /// <summary>
        /// A single-slot semaphore makes concurrent Connect calls run one after another, so two
        /// sends cannot both build a connection.
        /// </summary>
        private static readonly SemaphoreSlim _connectLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Together with CurrentDemandId, this selects which incoming chat messages are relayed to
        /// OnReceiveChatMessage.
        /// </summary>
        public static int CurrentFriendUserId { get; set; }
        public static int CurrentDemandId { get; set; }

        private static string _sendUserToken = "";

        private static IHelperService _helperService = DependencyService.Get<IHelperService>();

        public static event EventHandler<ChatMessageModel> OnReceiveChatMessage;
        public static event EventHandler<ClientMsgModel> OnReceiveClientMessage;

        private static void hubChatConnection_Error(Exception obj)
        {
        }

        public static async Task Connect()
        {
            await _connectLock.WaitAsync();
            try
            {
            // A connected instance is reused untouched. When the field is null or its State is
            // anything other than Connected, a new connection and hub proxy replace the old ones.
            if (_connectionChat == null || _connectionChat.State != ConnectionState.Connected)
            {
                _connectionChat = new HubConnection(_chatServerUrl);
                _connectionChat.TraceLevel = TraceLevels.All;
                _connectionChat.Error += hubChatConnection_Error;

                _chatHubProxy = _connectionChat.CreateHubProxy("ChatServerHub");

                // Each message arrives as JSON plus a type name. It is handled on the main thread
                // and dropped when the type is unknown or does not derive from ResponseData.
                _chatHubProxy.On<string, string>("ReceiveMessage",
                    (content, type) =>
                        Device.BeginInvokeOnMainThread(
                            () =>
                            {
                                // Type.GetType with a name that is not assembly-qualified only
                                // searches the calling assembly and the core library. The server's
                                // type string must resolve under that rule.
                                var datatype = Type.GetType(type);
                                if (datatype == null ||
                                    !typeof(ResponseData).GetTypeInfo().IsAssignableFrom(datatype.GetTypeInfo()))
                                {
                                    return;
                                }
                                // Create returns null for response types other than chat and
                                // notice; those payloads are dropped.
                                var deal = DealData.DealResponseData.Create(
                                    JsonConvert.DeserializeObject(content, datatype));
                                if (deal == null)
                                {
                                    return;
                                }
                                // Each message gets a new handler object. Its events are wired to
                                // the static relays before Deal runs, so events raised inside Deal
                                // reach subscribers.
                                deal.OnReceiveChatMessage += DealData_OnReceiveChatMessage;
                                deal.OnReceiveClientMessage += DealData_OnReceiveClientMessage;
                                deal.Deal();
                            }));

                await _connectionChat.Start();
                
                // The login SendMessage is not awaited, and its own Connect call waits on this
                // lock. It proceeds once this call releases the lock, finds the connection
                // Connected, and sends.
                var localService = DependencyService.Get<IlocalService>();
                var user = localService.GetLocalUser();
                // A null local user or an empty token skips the login request.
                if(user != null && !string.IsNullOrEmpty(user.Token))
                    SendMessage(new RequestLoginData() { UserToken = user.Token });
            }
            }
            finally
            {
                _connectLock.Release();
            }
        }

        private static void DealData_OnReceiveClientMessage(object sender, ClientMsgModel e)
        {
            var handler = OnReceiveClientMessage;
            if (handler != null) handler(null, e);
        }

        private static void DealData_OnReceiveChatMessage(object sender, ChatMessageModel e)
        {
            // Only messages from the current friend about the current demand are passed on. For
            // example, with friend 5 and demand 9, a message from user 5 about demand 3 is not
            // relayed, although its handler already stored it.
            if (e.SendUserId == CurrentFriendUserId &&e.DemandId == CurrentDemandId)
            {
                var handler = OnReceiveChatMessage;
                if (handler != null) handler(null, e);
            }
        }

        /// <summary>
        /// The disposed instance stays in the field. A later Connect rebuilds whenever that
        /// instance's State is not Connected.
        /// </summary>
        public static void Disconnect()
        {
            if (_connectionChat != null)
            {
                _connectionChat.Dispose();
            }
        }

        /// <summary>
        /// 发送聊天消息
        /// </summary>
        public static void SendWhisperMessage(string sendUserToken, int receiveUserId, int demandId, ChatContentType contentType, string message, byte[] audio, int? audioDuration)
        {
            SendMessage(new RequestChatData() { SendUserToken = sendUserToken, ReceiveUserId = receiveUserId, DemandId = demandId, ContentType = contentType, Message = message, Audio = audio, AudioDuration = audioDuration });
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="userToken"></param>
        public static void UserLogin(string userToken)
        {
            SendMessage(new RequestLoginData() { UserToken = userToken });
        }

        /// <summary>
        /// 用户退出
        /// </summary>
        /// <param name="userToken"></param>
        public static void UserLogout(string userToken)
        {
            SendMessage(new RequestLogoutData() { UserToken = userToken });
        }

        public static void ReceiveChatMessage(long messageId)
        {
            SendMessage(new RequestReceiveChatData() { MessageId = messageId });
        }

        public static void ReceiveClientMessage(long messageId)
        {
            SendMessage(new RequestReceiveClientData() { MessageId = messageId });
        }

        /// <summary>
        /// This method is async void, so callers cannot await it. Any failure while connecting,
        /// serializing or invoking is caught and discarded, and the caller gets no signal. The full
        /// type name travels with the JSON, so the receiver knows which request class the payload
        /// holds.
        /// </summary>
        private static async void SendMessage(RequestData requestData)
        {
            try
            {
                await Connect();
                var reqContent = JsonConvert.SerializeObject(requestData);
                var reqType = requestData.GetType().FullName;
                await _chatHubProxy.Invoke("ReceiveClientData", reqContent, reqType);
            }
            catch (Exception)
            {
            }
        }
    }
}
