using System.Collections.Generic;
using System.Linq;
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.App.Service.DataBase
{
    /// <summary>
    /// Local store of the current user (one row), the notices and the area cache.
    /// </summary>
    public class UserInfoData : BaseSqlite
    {
        public ClientUserInfo GetFirstItem()
        {
            return database.Table<ClientUserInfo>().FirstOrDefault();
        }

        /// <summary>
        /// Keeps one user row; only the fields given (not null) replace the stored ones, so a
        /// token alone leaves the phone and password in place.
        /// </summary>
        public void InsertAndUpdateFirstItem(ClientUserInfo info)
        {
            var item = GetFirstItem();
            if (item == null)
            {
                database.Insert(info);
                return;
            }
            item.Phone = info.Phone ?? item.Phone;
            item.Pwd = info.Pwd ?? item.Pwd;
            item.Token = info.Token ?? item.Token;
            if (info.Phone != null) item.sex = info.sex;
            database.Update(item);
        }

        public void DeleteFirstItem()
        {
            database.DeleteAll<ClientUserInfo>();
        }

        public void UpdatePassword(string pwd)
        {
            var item = GetFirstItem();
            if (item == null) return;
            item.Pwd = pwd;
            database.Update(item);
        }

        public void InsertNotice(UserNotice notice)
        {
            database.Insert(notice);
        }

        public List<UserNotice> GetNotice()
        {
            return database.Table<UserNotice>().ToList();
        }

        public bool SetClick(int id, string click)
        {
            var notice = database.Table<UserNotice>().Where(o => o.ID == id).FirstOrDefault();
            if (notice == null) return false;
            notice.ClickImage = click;
            return database.Update(notice) > 0;
        }

        public bool DeleteNotice(int id)
        {
            return database.Table<UserNotice>().Delete(o => o.ID == id) > 0;
        }

        /// <summary>
        /// True when the area cache already holds rows.
        /// </summary>
        public bool JudgeArea()
        {
            return database.Table<Area>().Count() > 0;
        }

        public bool InsertArea(List<Area> areas)
        {
            database.InsertAll(areas);
            return true;
        }

        public List<Area> GetArea()
        {
            return database.Table<Area>().ToList();
        }

        public List<Area> GetAreaByPID(int pid)
        {
            return database.Table<Area>().Where(o => o.PID == pid).ToList();
        }

        /// <summary>
        /// The area whose server id (DateID) is the given id.
        /// </summary>
        public Area GetAreaP(int id)
        {
            return database.Table<Area>().Where(o => o.DateID == id).FirstOrDefault();
        }
    }
}
