/*
 * Subclasses ListView and adds no members of its own.
 */
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Base
{
    public class ExtendedRefreshListView : ListView
    {
    }
}
