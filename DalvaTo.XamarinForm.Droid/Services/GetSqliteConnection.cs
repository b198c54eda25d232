using System.IO;
using DalvaTo.XamarinForm.Services;
using SQLite;

namespace DalvaTo.XamarinForm.Droid.Services
{
    /// <summary>
    /// The app's local database: one SQLite file in the app's own files folder, one connection
    /// shared by every caller.
    /// </summary>
    public class GetSqliteConnection : IGetSqliteConnection
    {
        static readonly object gate = new object();
        static SQLiteConnection connection;

        public SQLiteConnection GetConnection()
        {
            lock (gate)
            {
                if (connection == null)
                    connection = new SQLiteConnection(Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, "DalvaTo.db3"));
                return connection;
            }
        }
    }
}
