/*
 * Declares a single byte-array-to-Size call; Size comes from Xamarin.Forms.
 */
using DalvaTo.XamarinForm.Model;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Services
{
    //从服务器获取到的图片字节数组 计算其长度和宽度
    public interface IImageService
    {
        Size GetImageSizeByByte(byte[] data);
    }
}
