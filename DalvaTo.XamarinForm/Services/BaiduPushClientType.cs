/*
 * Client platform identifiers with fixed numeric values: 3 for Android and 4 for iOS.
 */
namespace DalvaTo.XamarinForm.Services
{
    public enum BaiduPushClientType
    {
        Android = 3,
        IOS = 4
    }
}
