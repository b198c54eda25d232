/*
 * Gives access to the locally stored user and to image bytes from a URL. User reads, removal and
 * password changes each create a new UserInfoData and act on it, so the service keeps no state of
 * its own. GetUrlImagesource downloads the bytes at a URL with a WebClient and returns null on any
 * failure.
 */
using System;
using DalvaTo.XamarinForm.Services;
using DalvaTo.App.Service.DataBase;
using DalvaTo.XamarinForm.Model;
using System.Net;
using Xamarin.Forms;


namespace DalvaTo.App.SharedProject
{
    public class LocalService : IlocalService
    {

        public ClientUserInfo GetLocalUser()
        {
            UserInfoData _userdata = new UserInfoData();
            // Only the first stored user item is returned.
            return _userdata.GetFirstItem();
        }

        public void RemoveLocalUser()
        {
            UserInfoData _userdata = new UserInfoData();
            _userdata.DeleteFirstItem();
        }

        public byte[] GetUrlImagesource(string url)
        {
            WebClient mywebClient = new WebClient();
            try
            {
                // DownloadData blocks until the whole response has arrived.
                byte[] bimage = mywebClient.DownloadData(url);
                if (bimage == null)
                {
                    return null;
                }
                else
                {
                    return bimage;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the download, such as a malformed URL or a network error,
                // becomes null here. Callers must check for null, because nothing is thrown.
                return null;
            }
            finally
            {
                // The finally block disposes the WebClient on both the success path and the
                // failure path.
                mywebClient.Dispose();
            }
        }

        public void UpdatePassword(string newpass)
        {
            UserInfoData _userdata = new UserInfoData();
            _userdata.UpdatePassword(newpass);
        }

        public byte[] GetByteFormImageSource(ImageSource source)
        {
            return null;
        }
    }
}
