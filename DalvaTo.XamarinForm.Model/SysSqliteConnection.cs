/*
 * Declares an empty class alongside an import of the SQLite library.
 */
using SQLite;
namespace DalvaTo.XamarinForm.Model
{
    public class SysSqliteConnection
    {
    }
}
