/*
 * Measures an image by decoding its bytes into an Android Bitmap with BitmapFactory and returning
 * the width and height as a Xamarin.Forms Size. StreamToBytes reads a seekable stream in full and
 * rewinds it.
 */
using Android.Graphics;
using DalvaTo.App.SharedProject;
using DalvaTo.XamarinForm.Services;
using System.IO;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Droid.Services
{
    public class ImageService : IImageService
    {
        private byte[] StreamToBytes(Stream stream)
        {
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            return bytes;
        }

        public Size GetImageSizeByByte(byte[] data)
        {
            var bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
            return new Size(bitmap.Width, bitmap.Height);
        }
    }
}
