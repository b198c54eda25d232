/*
 * Gives each subclass a SQLite connection, taken from the platform IGetSqliteConnection service
 * when the object is built.
 */
using SQLite;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;
using Xamarin.Forms;


namespace DalvaTo.XamarinForm.Base
{
    public class SqliteBase
    {
       public SQLiteConnection database;
        public SqliteBase()
        {
            database = DependencyService.Get<IGetSqliteConnection>().GetConnection();
        }
    }
}
