using System;
using System.Globalization;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Converter
{
    /// <summary>
    /// Image path (a file name or a URL) to an image; no path gives the unknown head picture.
    /// </summary>
    public class ImgPathConvert : IValueConverter
    {
        protected virtual string DefaultImage => "userheadunknown.jpg";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var path = value as string;
            if (string.IsNullOrEmpty(path))
                path = DefaultImage;
            if (path.StartsWith("http://") || path.StartsWith("https://"))
                return ImageSource.FromUri(new Uri(path));
            return ImageSource.FromFile(path);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// As ImgPathConvert, with richman.png when there is no path.
    /// </summary>
    public class RichmanImgPathConvert : ImgPathConvert
    {
        protected override string DefaultImage => "richman.png";
    }
}
