/*
 * Opens a SQLite connection from the platform's IGetSqliteConnection implementation and creates
 * the five model tables, so every new instance holds a connection with these tables ready.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using SQLite;
using Xamarin.Forms;

namespace DalvaTo.App.Service.DataBase
{
    public class BaseSqlite
    {
        public SQLiteConnection database;
        public BaseSqlite()
        {
            var t = DependencyService.Get<IGetSqliteConnection>();
            database = t.GetConnection();
            // sqlite-net's CreateTable creates a table only if it does not exist, so building many
            // instances does not reset stored rows.
            database.CreateTable<ClientUserInfo>();
            database.CreateTable<UserNotice>();
            database.CreateTable<Area>();
            database.CreateTable<ChatMessageModel>();
            database.CreateTable<ChatHead>();
        }
    }
}
