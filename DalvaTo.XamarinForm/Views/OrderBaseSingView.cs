using System.Linq;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	/// <summary>
	/// A row of OrderCenter's lists (OrderCenter.xaml): shows BackModel through the row the page
	/// builds in code (LoadOrderCell, CreateOrderItemCell), whose buttons call the page's handlers.
	/// The row is built once the view sits under its OrderCenter.
	/// </summary>
	public abstract class OrderCenterRowView : ContentView
	{
		public static readonly BindableProperty BackModelProperty = BindableProperty.Create (nameof (BackModel), typeof (object), typeof (OrderCenterRowView), null,
			propertyChanged: (bindable, oldValue, newValue) => ((OrderCenterRowView)bindable).Build ());

		public object BackModel {
			get { return GetValue (BackModelProperty); }
			set { SetValue (BackModelProperty, value); }
		}

		protected abstract ViewCell CreateCell (OrderCenter page);

		protected override void OnParentSet ()
		{
			base.OnParentSet ();
			// The list sets its cell's Parent after the cell got its item.
			if (Parent != null)
				Parent.PropertyChanged += (sender, e) => { if (e.PropertyName == "Parent") Build (); };
			Build ();
		}

		void Build ()
		{
			if (Content == null) {
				Element page = Parent;
				while (page != null && !(page is OrderCenter))
					page = page.Parent;
				if (page == null)
					return;
				Content = CreateCell ((OrderCenter)page).View;
			}
			Content.BindingContext = BackModel;
		}
	}

	/// <summary>我发起的约唱</summary>
	public class OrderBaseSingView : OrderCenterRowView
	{
		protected override ViewCell CreateCell (OrderCenter page)
		{
			var cell = page.LoadOrderCell ();
			// MyOrganizedModel has no Rating: an organized demand is rated order by order from its detail (MyOrders), not from this row
			foreach (var button in cell.View.Descendants ().OfType<Button> ().Where (b => b.Text == "评价"))
				button.IsVisible = false;
			return cell;
		}
	}

	/// <summary>我参加的约唱</summary>
	public class MyJoinBaseSingView : OrderCenterRowView
	{
		protected override ViewCell CreateCell (OrderCenter page) { return page.LoadOrderCell (); }
	}

	/// <summary>KTV订购</summary>
	public class RoomOrderBaseSingView : OrderCenterRowView
	{
		protected override ViewCell CreateCell (OrderCenter page) { return page.CreateOrderItemCell (); }
	}
}
