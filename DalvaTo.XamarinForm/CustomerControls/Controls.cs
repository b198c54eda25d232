using System;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.CustomerControls
{
    // Named controls of the XAML; their look is the platform's (the Droid drawables of the same names).
    public class RadiusButton : Button { }

    public class NoBorderEntry : Entry { }

    public class RoundedEntry : Entry { }

    public class BottomLineEntry : Entry { }

    public class RoundedEditor : Editor { }

    public class NoBorderEditor : Editor { }

    /// <summary>
    /// Chat input; the send key (Completed, or Send()) hands the text to the registered action.
    /// </summary>
    public class ChatEditor : Editor
    {
        private Action<string> _sendAction;

        public ChatEditor()
        {
            Completed += (s, e) => Send();
        }

        public void RegisterSendAction(Action<string> sendAction)
        {
            _sendAction = sendAction;
        }

        public void Send()
        {
            _sendAction?.Invoke(Text);
        }
    }
}
