using System;
using System.Threading;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.Tests
{
    /// <summary>Users made through the app's own services, each with its own fresh phone number.</summary>
    public static class Users
    {
        static int phones = new Random().Next(1000000, 9000000);

        /// <summary>A phone number no test has used.</summary>
        public static string NewPhone() => "139" + Interlocked.Increment(ref phones).ToString("D8");

        /// <summary>A new user, registered and logged in; the app now calls as that user.</summary>
        public static string NewUser(string phone = null)
        {
            phone = phone ?? NewPhone();
            var users = DependencyService.Get<IUserInfoService>();
            users.UserRegister(new ClientUserInfo { Phone = phone, Pwd = "pw123456" });
            return As(users.UserLogin(new ClientUserInfo { Phone = phone, Pwd = "pw123456" }).Token);
        }

        /// <summary>The app calls with this token from now on (as the login page sets it).</summary>
        public static string As(string token) => XamarinForm.App.Token = token;

        /// <summary>Leaves the phone logged out, as the next test may expect.</summary>
        public static void LogOut()
        {
            As("");
            DependencyService.Get<IlocalService>().RemoveLocalUser();
        }
    }
}
