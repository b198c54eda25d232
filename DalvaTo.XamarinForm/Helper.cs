/*
 * Static Xamarin.Forms display helpers that keep no state. One builds a small colored badge Label
 * showing a sex symbol, plus the age when it is above 17. The other masks the middle digits of a
 * phone number.
 */
using Xamarin.Forms;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm
{
    /// <summary>
    /// 扩展Xamarin 工具类
    /// </summary>
    public class Helper
    {
        public static Label GetSexAgeLabel(Sex sex, int? age)
        {
            Label label = new Label();
            string sexTitle = "";
            // The age is shown only when known and at least 18; age 17 or null gives the symbol
            // alone.
            if (age != null && age > 17)
            {
                if (sex == Sex.男)
                {
                    sexTitle = $"♂ {age}";
                    label.BackgroundColor = Color.FromHex("#A5C8FC");
                }
                else if (sex == Sex.女)
                {
                    sexTitle = $"♀ {age}";
                    label.BackgroundColor = Color.FromHex("#F08080");
                }
            }
            else
            {
                if (sex == Sex.男)
                {
                    sexTitle = $"♂";
                    label.BackgroundColor = Color.FromHex("#A5C8FC");
                }
                else if (sex == Sex.女)
                {
                    sexTitle = $"♀";
                    label.BackgroundColor = Color.FromHex("#F08080");
                }
            }
            // A sex other than 男 or 女 leaves sexTitle empty, so the Label comes back without text
            // or styling.
            if (!string.IsNullOrEmpty(sexTitle))
            {
                label.Text = sexTitle;
                label.FontSize = 9;
                label.TextColor = Color.White;
                label.FontAttributes = FontAttributes.Bold;
                label.HeightRequest = 13;
                label.WidthRequest = 28;
                label.VerticalOptions = LayoutOptions.CenterAndExpand;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.HorizontalTextAlignment = TextAlignment.Center;
            }
            return label;
        }

        /// <summary>
        /// 将手机号显示方式改为 131****2222
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static string GetPhoneView(string phone)
        {
            // phone must not be null, since its Length is read directly.
            string phonView = "";
            // Indexes 0-2 and 7 onward are kept and 3-6 become stars, so 13100002222 gives
            // 131****2222. Shorter input is starred only as far as it reaches, so 13112 gives
            // 131**.
            for (int i = 0; i < phone.Length; i++)
            {
                if (i > 2 && i < 7)
                {
                    phonView = phonView + "*";
                }
                else
                {
                    phonView = phonView + phone[i].ToString();
                }
            }
            return phonView;
        }
    }
}
