/*
 * Declares local user and image helpers: the stored ClientUserInfo, byte arrays from a URL or
 * ImageSource, and a password update.
 */
using DalvaTo.XamarinForm.Model;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Services
{
    public interface IlocalService
    {
        ClientUserInfo GetLocalUser();

        /// <summary>
        /// 退出登录
        /// </summary>
        void RemoveLocalUser();

        byte[] GetUrlImagesource(string url);

        byte[] GetByteFormImageSource(ImageSource source);

        void UpdatePassword(string newpass);
    }
}
