using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	/// <summary>
	/// A row of CustomerRecommendUserListPage's list (its XAML): the row the page builds in code
	/// (CreateUserCell), taken once the list has made this cell its child.
	/// </summary>
	public class CustomerRecommendCell : ViewCell
	{
		protected override void OnParentSet ()
		{
			base.OnParentSet ();
			Element page = Parent;
			while (page != null && !(page is CustomerRecommendUserListPage))
				page = page.Parent;
			if (View == null && page != null)
				View = ((CustomerRecommendUserListPage)page).CreateUserCell ().View;
		}
	}
}
