/*
 * Shows one help entry by copying the given title and content into the HelpTitle and HelpContent
 * controls once InitializeComponent has created them.
 */
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    //HelpAndFeedbackContent.xaml

    public partial class HelpAndFeedbackContent : ContentPage
    {
        
        public HelpAndFeedbackContent(string helpTitle, string helpContent)
        {

            InitializeComponent();
                HelpTitle.Text = helpTitle;
                HelpContent.Text = helpContent;
        }
    }
}
