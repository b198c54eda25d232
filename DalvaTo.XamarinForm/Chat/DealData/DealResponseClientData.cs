/*
 * Handles one incoming notice. It copies the ResponseClientData fields into a ClientMsgModel,
 * acknowledges the message id to the server, then raises the client event. Nothing is stored
 * locally.
 */
using DalvaTo.Chat.Common;
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Chat.DealData
{
    public class DealResponseClientData : DealResponseData
    {
        public DealResponseClientData(ResponseData data)
            : base(data)
        {

        }

        public override void Deal()
        {
            ResponseClientData clientData=(ResponseClientData)_data;
            var model = new ClientMsgModel
            {
                DemandID=clientData.DemandID,
                 ClientType=clientData.ClientType,
                  ReceiveID=clientData.ReceiveID,
                   Message=clientData.Message,
                    SendID=clientData.SendID,
                     ResponseID=clientData.ResponseID,
                      OrderID=clientData.OrderID,
                       ReceiveName=clientData.ReceiveName,
                         SendName=clientData.SendName                    
            };
            // The acknowledgement is sent before subscribers see the notice.
            ChatHelper.ReceiveClientMessage(clientData.MessageId);

            SendClientMessage(model);
        }
    }
}
