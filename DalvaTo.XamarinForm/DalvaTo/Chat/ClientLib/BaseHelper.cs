using DalvaTo.Chat.Common;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DalvaTo.Chat.ClientLib
{
    /// <summary>
    /// Holds one shared hub connection and proxy for the whole process; every member is static, so
    /// all callers share one link.
    /// </summary>
    public class BaseHelper
    {
        /// <summary>
        /// SignalR 连接对象，可以对其进行独立管理
        /// </summary>
        public static HubConnection _connectionChat = null;

        /// <summary>
        /// SignalR 用于 Hub 通道通信的 代理 
        /// </summary>
        public static IHubProxy _chatHubProxy;

        /// <summary>
        /// Raised with a two-item list, the message content first and its type second.
        /// </summary>
        public static event EventHandler<List<string>> OnReceiveMessage;

        private static Task _startTask;
        /// <summary>
        /// 消息聊天 服务器URL
        /// </summary>
        public static string _chatServerUrl = "https://203.0.113.10";

        /// <summary>
        /// 连接发生错误 方法
        /// </summary>
        /// <param name="obj"></param>
        private static void hubChatConnection_Error(Exception obj)
        {
            return;
        }

        /// <summary>
        /// 连接 信息集线器 与  消息聊天集线器
        /// </summary>
        /// <returns></returns>
        public async static Task ConnectHub()
        {
            if (_connectionChat == null || _connectionChat.State != ConnectionState.Connected)
            {
                if (_startTask != null && _connectionChat != null && _connectionChat.State == ConnectionState.Connecting)
                {
                    await _startTask;
                    return;
                }
                // A fresh connection replaces any one that is neither connected nor starting; the old
                // one is disposed, and handlers and the proxy are rebuilt on the new one each time.
                _connectionChat?.Dispose();
                _connectionChat = new HubConnection(_chatServerUrl);
                _connectionChat.TraceLevel = TraceLevels.All;
                _connectionChat.Error += hubChatConnection_Error;

                // The proxy and its ReceiveMessage handler must be set up before Start, or the
                // handler is not attached for this connection.
                _chatHubProxy = _connectionChat.CreateHubProxy("ChatServerHub");
                //接受 聊天消息委托
                _chatHubProxy.On("ReceiveMessage", (string content, string type) =>
                {
                    OnReceiveMessage?.Invoke(null, new List<string>() { content, type });
                });
                _startTask = _connectionChat.Start();
                await _startTask;
            }
        }
        public static void Disconnect()
        {
            // Disposes the connection but leaves the field set, so the next ConnectHub sees a
            // non-connected state and builds a new one.
            _connectionChat?.Dispose();
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="requestData"></param>
        public static async void SendMessage(RequestData requestData)
        {
            try
            {
            // Each send first makes sure the hub is connected, reconnecting if needed.
            await ConnectHub();
            var jsonMsg = JsonConvert.SerializeObject(requestData);
            // The full type name is sent alongside the JSON so the receiver knows which
            // RequestData subclass to read it as.
            string type = requestData.GetType().FullName;

            await _chatHubProxy.Invoke("ReceiveClientData", jsonMsg, type);
            }
            catch (Exception ex)
            {
                hubChatConnection_Error(ex);
            }
        }
    }
}
