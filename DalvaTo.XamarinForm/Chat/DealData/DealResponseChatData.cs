/*
 * Handles one incoming chat message. It fetches head image paths for the sender, stores the
 * message locally as unread under the receiver's token, and acknowledges it to the server. It then
 * raises the chat event and vibrates the device. It runs inside ChatHelper's main-thread receive
 * handler, after Create picks it for chat responses.
 */
using DalvaTo.Chat.Common;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Chat.DealData
{
    public class DealResponseChatData : DealResponseData
    {

        public DealResponseChatData(ResponseData data)
            : base(data)
        {
        }

        public override void Deal()
        {
            try
            {
                // The cast relies on Create building this handler only for chat responses.
                var chatData = (ResponseChatData)_data;
                var chatService = DependencyService.Get<IChatService>();

                // One service call supplies both head paths: ChaterHead for the sender and MyHead
                // for the receiver.
                var query = chatService.ChatHeadImg(new ChatHeadRequsetModel() { ResponseId = chatData.SendUserId });
                // Token is set to the receiver's token, which is the key GetChatMessageByUserId
                // filters on when history is loaded.
                var model = new ChatMessageModel()
                {
                    ChatType = chatData.ChatType,
                    ChatContentType = chatData.ChatContentType,
                    MessageContent = chatData.MessageContent,
                    AudioContent = chatData.AudioContent,
                    SendTime = chatData.SendTime,
                    ReciveUserId = chatData.ReceiveUserId,
                    ReciveUserToken = chatData.ReceiveUserToken,
                    SendUserToken = chatData.SendUserToken,
                    SendUserNickName = chatData.SendUserNickName,
                    MessageDataId = chatData.MessageId,
                    SendUserId = chatData.SendUserId,
                    AudioDurationTime = chatData.AudioDurationTime,
                    SendUserHeadPath = query.ChaterHead,
                    ReciveUserHeadPath = query.MyHead,
                    DemandId=chatData.DemandId,
                    HasRead=false,
                    Token=chatData.ReceiveUserToken

                };
                var dbMessage = new ChatMessageDbService();
                var savemodel = dbMessage.InsertChatMessage(model);

                // The acknowledgement uses the server's message id, the same id stored in
                // MessageDataId.
                ChatHelper.ReceiveChatMessage(chatData.MessageId);


                SendChatMessage(savemodel);


                DependencyService.Get<IHelperService>().Vibrate();
            }
            catch (System.Exception err)
            {
                // Any failure skips all later steps. For example, if the insert throws, no
                // acknowledgement, event or vibration follows.
                WriteLog(string.Format("处理聊天消息时发生错误,DealResponseChatData.Deal，{0}", err.Message));
            }

        }
    }
}
