/*
 * Cross-platform video view. It holds a bindable Source path and forwards Stop, Pause and Start to
 * action delegates assigned by other code, doing nothing while a delegate is null. The prepared
 * and completion callbacks flow the other way: RegisterEndAction and VideoErrorAction store them,
 * and whoever drives playback calls the Invoke methods.
 */
using System;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.CustomerControls
{
    public class RoundedVideoView :View
    {
        /// <summary>
        /// Registered under the name "Source"; markup finds it by the field SourceProperty.
        /// </summary>
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create("Source", typeof(string), typeof(RoundedVideoView), default(string), BindingMode.TwoWay);

        /// <summary>
        /// The property binds two-way by default, so a value set here flows back to a bound source.
        /// </summary>
        public string Source
        {
            get { return (string)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public Action StopAction;
        public Action PauseAction;
        public Action StartAction;

        public Action PreparedAction;
        public Action CompletionAction;

        public void Stop()
        {
            if (StopAction != null)
            {
                StopAction();
            }
        }

        public void Pause()
        {
            if (PauseAction != null)
            {
                PauseAction();
            }
        }

        public void Start()
        {
            if (StartAction != null)
            {
                StartAction();
            }
        }

        public void InvokePreparedAction()
        {
            if (PreparedAction == null) { return; }

            PreparedAction();
        }

        public void InvokeCompletionAction()
        {
            if (CompletionAction == null) {  return; }

            CompletionAction();
        }

        /// <summary>
        /// Stores the callback as PreparedAction, replacing any earlier one. InvokePreparedAction
        /// runs it.
        /// </summary>
        public void RegisterEndAction(Action callback)
        {
            PreparedAction = callback;
        }

        /// <summary>
        /// Stores the callback as CompletionAction, replacing any earlier one.
        /// InvokeCompletionAction runs it.
        /// </summary>
        public void VideoErrorAction(Action callback)
        {
            CompletionAction = callback;
        }
    }
}
