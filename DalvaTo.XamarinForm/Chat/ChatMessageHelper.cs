/*
 * Thin reader over ChatMessageDbService for a conversation's history and for lookups by server
 * message id. The constructor also resolves the chat and local services, but the methods here use
 * only the database service.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Chat
{
    public class ChatMessageHelper
    {
        IChatService _chatService;
        IlocalService _localService;
        ChatMessageDbService _chatMessageDbService;


        public ChatMessageHelper()
        {
            _chatService = DependencyService.Get<IChatService>();
            _localService = DependencyService.Get<IlocalService>();
            _chatMessageDbService=new ChatMessageDbService();
        }

        /// <summary>
        /// demandId is a non-nullable int, so history is always limited to one demand. Loading it
        /// also marks those messages read.
        /// </summary>
        public List<ChatMessageModel> GetMessageHistoryByFrend(string token, int frendUserId,int demandId)
        {


            var temp = _chatMessageDbService.GetChatMessageByUserId(frendUserId, token,demandId);
            return  temp.ToList();
        }
        public ChatMessageModel GetMessageByDataId(int id)
        {
            return  _chatMessageDbService.GetByMessageDataId(id);
        }
        /// <summary>
        /// Returns null for any input.
        /// </summary>
        public  object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
