// Stand-in for the AsNum.XFControls library (Xamarin.Forms controls: CheckBox, Flip), which no package
// registry serves here. Only the members the app's code and XAML use; nothing is drawn.
// Screen hooks: CheckBox.Toggle() is a tap on the box (its TapGestureRecognizer does the same);
//               Flip.GoTo(index) is a swipe to that page (sets Current, raises IndexRequired).
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace AsNum.XFControls
{
    public class CheckBox : View
    {
        public static readonly BindableProperty CheckedProperty = BindableProperty.Create(
            nameof(Checked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay);

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(CheckBox), null);

        public CheckBox()
        {
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Toggle) });
        }

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Raised when a tap toggles the box, not when code sets Checked: ApplyEntryMoney's two handlers
        /// set both boxes, and would call each other without end if setting Checked raised it.
        /// </summary>
        public event EventHandler CheckChanged;

        /// <summary>Screen hook: a tap on the box.</summary>
        public void Toggle()
        {
            Checked = !Checked;
            CheckChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Pages through its Children one at a time; Current is the index shown.</summary>
    public class Flip : View
    {
        public static readonly BindableProperty CurrentProperty = BindableProperty.Create(
            nameof(Current), typeof(int), typeof(Flip), 0);

        public ObservableCollection<View> Children { get; } = new ObservableCollection<View>();

        public int Current
        {
            get { return (int)GetValue(CurrentProperty); }
            set { SetValue(CurrentProperty, value); }
        }

        /// <summary>Raised when a page is about to be shown, so its content can be filled.</summary>
        public event EventHandler<IndexRequestEventArgs> IndexRequired;

        /// <summary>Screen hook: a swipe to the page at index.</summary>
        public void GoTo(int index)
        {
            Current = index;
            IndexRequired?.Invoke(this, new IndexRequestEventArgs(index));
        }

        public class IndexRequestEventArgs : EventArgs
        {
            public IndexRequestEventArgs(int index)
            {
                Index = index;
            }

            public int Index { get; }
        }
    }
}
