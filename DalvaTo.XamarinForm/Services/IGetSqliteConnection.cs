/*
 * Declares a single call that hands out a SQLiteConnection from the SQLite library.
 */
using SQLite;

namespace DalvaTo.XamarinForm.Services
{
    public interface IGetSqliteConnection     //这个接口是用来定义 获取SQLite数据库连接的时候，我们分别在ios和安卓是不同的获取数据库连接的方式，
                                              //所以提取出来这个接口，对ios和安卓分别实现。
    {
        SQLiteConnection GetConnection();
    }
}
