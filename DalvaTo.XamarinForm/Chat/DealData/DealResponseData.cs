/*
 * Base for handlers of server responses. Create picks a subclass from the response type, each
 * instance keeps its response in _data, and subclasses report results through the two instance
 * events, which ChatHelper subscribes to before calling Deal.
 */
using DalvaTo.Chat.Common;
using DalvaTo.XamarinForm.Model;
using System;

using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Chat.DealData
{
    public abstract class DealResponseData
    {
        protected ResponseData _data;

        public abstract void Deal();

        public static DealResponseData Create(object data)
        {
            // A non-ResponseData object throws InvalidCastException here, and null throws on
            // .Type. ChatHelper checks the type before calling.
            var responseData = (ResponseData)data;
            switch (responseData.Type)
            {
                case ResponseDataType.聊天:
                    return new DealResponseChatData(responseData);
                case ResponseDataType.提示:
                    return new DealResponseClientData(responseData);
                default:
                    // Values outside the two named members, for example an out-of-range number
                    // cast to the enum, produce null.
                    return null;
            }
        }

        public DealResponseData(ResponseData data)
        {
            _data = data;
        }

        public void WriteLog(string message)
        {
        }

        protected void SendChatMessage( ChatMessageModel model)
        {
            // Copying the delegate first means a subscriber removed in between cannot leave a null
            // to invoke.
            var handler = OnReceiveChatMessage;
            if (handler != null) handler(this, model);
        }

        protected void SendClientMessage(ClientMsgModel model)
        {
            var handler = OnReceiveClientMessage;
            if (handler != null) handler(this, model);
        }

        public event EventHandler<ChatMessageModel> OnReceiveChatMessage;
        public event EventHandler<ClientMsgModel> OnReceiveClientMessage;
    }
}
