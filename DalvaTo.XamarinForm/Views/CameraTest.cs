using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    /// <summary>
    /// The page Login.GotoCamTest opens; no XAML wires that handler, so the page is empty.
    /// </summary>
    public class CameraTest : ContentPage
    {
    }
}
