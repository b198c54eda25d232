// Stand-in for Android's dialogs (Dialog, AlertDialog and its Builder, ProgressDialog): an open
// dialog is listed on DeviceScreen, whose PressDialogButton presses one of its buttons.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.StandIn;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        internal readonly Dictionary<string, EventHandler<DialogClickEventArgs>> Buttons = new Dictionary<string, EventHandler<DialogClickEventArgs>>();

        public string Title { get; private set; }
        public bool Cancelable { get; private set; } = true;

        public void SetTitle(string title) { Title = title; }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        public void Show() { DeviceScreen.Open(this); }
        public void Dismiss() { DeviceScreen.Close(this); }

        internal bool Press(string text)
        {
            if (!Buttons.TryGetValue(text, out var handler)) return false;
            Dismiss();
            // Every press reports which = -1, Android's positive-button value, because this
            // Builder only ever adds positive buttons.
            MainThread.Send(() => handler?.Invoke(this, new DialogClickEventArgs(-1)));
            return true;
        }

        internal virtual string Describe()
        {
            return "[" + Title + "] " + string.Join(" ", Buttons.Keys);
        }
    }

    public class AlertDialog : Dialog
    {
        public string Message { get; private set; }

        public void SetMessage(string message) { Message = message; }

        internal override string Describe()
        {
            return "[" + Title + "] " + Message + " " + string.Join(" ", Buttons.Keys);
        }

        public class Builder
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context) { }

            public virtual Builder SetTitle(string title) { dialog.SetTitle(title); return this; }

            /// <summary>
            /// This Builder has only positive buttons; Android's SetNegativeButton and
            /// SetNeutralButton are not here.
            /// </summary>
            public virtual Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons[text] = handler;
                return this;
            }

            public virtual Builder SetCancelable(bool cancelable) { dialog.SetCancelable(cancelable); return this; }

            public virtual AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) { }

        public virtual bool Indeterminate { get; set; }
        public virtual int Max { get; set; }
        public virtual int Progress { get; set; }
        public ProgressDialogStyle Style { get; private set; }

        public virtual void SetProgressStyle(ProgressDialogStyle style) { Style = style; }

        internal override string Describe()
        {
            return base.Describe() + " " + Progress + "/" + Max;
        }
    }
}
