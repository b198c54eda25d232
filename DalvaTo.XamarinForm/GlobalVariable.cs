/*
 * Static values shared app-wide: prompt text, a camera string, toolbar font size.
 */
namespace DalvaTo.XamarinForm
{
    public class GlobalVariable
    {
        public static string prompt = "提示";
        public static string Camera = "";
        public static double FontSize_Toolbar = 18;
    }
}
