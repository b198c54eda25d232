/*
 * Tracks elapsed time since a start moment, recomputing it every second on a Xamarin.Forms timer
 * and raising PropertyChanged for "Time" so bindings refresh.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	internal class TimePassed : INotifyPropertyChanged
	{
		private DateTime startDateTime;
		private TimeSpan timePassed;

		public event PropertyChangedEventHandler PropertyChanged;

		public TimeSpan Time
		{
			get { return timePassed; }
			set
			{
				if (timePassed != value)
				{
					timePassed = value;

					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("Time"));
					}
				}
			}
		}

		public TimePassed(DateTime startDateTime)
		{
			this.startDateTime = startDateTime;

			// Sets the field directly, so construction raises no event.
			timePassed = DateTime.Now.Subtract(startDateTime);

			Device.StartTimer(TimeSpan.FromSeconds(1), () =>
			{
				
				Time = DateTime.Now.Subtract(startDateTime);
				// Returning true keeps the timer repeating indefinitely.
				return true;
			});
		}
	}
}
