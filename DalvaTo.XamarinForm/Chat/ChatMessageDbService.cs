/*
 * Stores chat contacts (ChatHead rows) and chat messages in the SQLite connection inherited from
 * SqliteBase. Contacts are found by user id or by token, and message inserts use those lookups to
 * fill in sender data. Reading a conversation also changes state: every returned message is marked
 * read and written back.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;
using System.Linq;

namespace DalvaTo.XamarinForm.Chat
{
    public class ChatMessageDbService : SqliteBase
    {
        /// <summary>
        /// 插入或更新聊天头像信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ChatHead InsertAndUpdateChatHead(ChatHead model)
        {
            // Merges by UserId. A new user is inserted whole. For an existing row, only a
            // non-blank HeadPath or UserToken, a non-empty HeadPic and a positive DemandId
            // overwrite the stored values. For example, stored HeadPath "a" with incoming "" and
            // DemandId 0 keeps "a" and the stored demand. The caller gets back its own model, not
            // the merged row.
            var query = GetChatHeadByUserId(model.UserId);
            if (query == null)
            {
                database.Insert(model);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(model.HeadPath))
                {
                    query.HeadPath = model.HeadPath;
                }
                if (!string.IsNullOrWhiteSpace(model.UserToken))
                {
                    query.UserToken = model.UserToken;
                }
                if (model.HeadPic != null && model.HeadPic.Any())
                {
                    query.HeadPic = model.HeadPic;
                }
                if (model.DemandId > 0)
                {
                    query.DemandId = model.DemandId;
                }
                database.Update(query);
            }
            return model;
        }

        /// <summary>
        /// 插入本地消息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ChatMessageModel InsertLocal(ChatMessageModel model)
        {
            // When the sender token matches a stored contact, the message takes that contact's
            // user id and head path and is stored as already read. Otherwise it is stored exactly
            // as given.
            var query = GetChatHeadByToken(model.SendUserToken);
            if (query != null)
            {
                model.SendUserId = query.UserId;
                model.HasRead = true;
                model.SendUserHeadPath = query.HeadPath;
            }
            database.Insert(model);
            return model;
        }
        /// <summary>
        /// 删除聊天头像信息
        /// </summary>
        /// <param name="userid"></param>
        public void DeleteChatHead(int userid)
        {
            ChatHead query = GetChatHeadByUserId(userid);

            if (query != null)
            {
                database.Delete(query);
            }
        }
        /// <summary>
        /// 通过userid获取公共信息
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public ChatHead GetChatHeadByUserId(int userid)
        {
            // FirstOrDefault returns null when no row matches, and only the first row when several
            // share the id.
            return database.Table<ChatHead>().FirstOrDefault(f => f.UserId == userid);
        }

        /// <summary>
        /// 通过token获取公共信息
        /// </summary>
        public ChatHead GetChatHeadByToken(string token)
        {
            return database.Table<ChatHead>().FirstOrDefault(f => f.UserToken == token);
        }

        public ChatMessageModel InsertChatMessage(ChatMessageModel model)
        {
            database.Insert(model);
            return model;
        }

        public void DeleteChatMessageBySendUserId(int userId)
        {
            // ToList loads every match first, then the rows are deleted one call at a time.
            var query = database.Table<ChatMessageModel>().Where(w => w.SendUserId == userId).ToList();
            foreach (var item in query)
            {
                database.Delete(item);
            }
        }

        public void ChangeStatusChatMessageById(int Id)
        {
            var query = database.Table<ChatMessageModel>().FirstOrDefault(w => w.Id == Id);
            if (query != null)
            {
                query.HasRead = true;
            }
            database.Update(query);
        }

        public void ChangeStatusChatMessageByUserId(int userId)
        {
            // UpdateAll with true writes every changed row inside one transaction.
            var query = database.Table<ChatMessageModel>().Where(w => w.SendUserId == userId).ToList();


            foreach (var item in query)
            {
                item.HasRead = true;
            }
            database.UpdateAll(query, true);
        }

        public List<ChatMessageModel> GetChatMessageByUserId(int senduserId, string sendusertoken,int? demandId)
        {
            // The query keeps rows stored under the given token that were sent by the friend, plus
            // rows sent with that token to the friend, oldest first. For example, with token T and
            // friend 5 it returns both directions of the T–5 conversation.
            var query = database.Table<ChatMessageModel>().Where(w => w.Token == sendusertoken && (w.SendUserId == senduserId || (w.SendUserToken == sendusertoken && w.ReciveUserId == senduserId))).OrderBy(o => o.SendTime).AsQueryable();
            // A null demandId keeps messages for every demand.
            if (demandId.HasValue)
            {
                query = query.Where(w => w.DemandId == demandId);
            }
            var temp = query.ToList();
            foreach(var m in temp)
            {
                m.HasRead = true;
            }
            // Fetching a conversation marks all returned messages read and saves them, so unread
            // state is lost as soon as history is loaded.
            database.UpdateAll(temp,true);
            return temp;
        }

        public ChatMessageModel GetByMessageDataId(int id)
        {
            // MessageDataId holds the server's message id, which DealResponseChatData copies from
            // the response. GetById below matches the local Id instead.
            return database.Table<ChatMessageModel>().FirstOrDefault(f => f.MessageDataId == id);
        }
        public ChatMessageModel GetById(int id)
        {
            return database.Table<ChatMessageModel>().FirstOrDefault(f => f.Id == id);
        }
    }
}
