/*
 * Declares one download call taking a URL string and returning a bool.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IFileDown
    {
        bool downloadBitmap(string urlString);
    }
}
