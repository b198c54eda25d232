/*
 * Holds the data for each response in a list. ResponseListViewModel carries the responder's
 * details plus a TimeSpan, and its setter notifies bindings of the derived display string.
 * ChatingPara bundles chat parameters and HeadClickModel bundles head-tap data. Only
 * DatingTimeCount raises change notifications; every other property is a plain auto-property.
 */
using DalvaTo.XamarinForm.Model;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public class ChatingPara {
        public int UserId { get; set; }
        public string Token { get; set; }
        public string NickName { get; set; }

        public int DemandId { get; set; }
    }
    public class ResponseListViewModel:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public int UserId { get; set; }
        public int DemandId { get; set; }
        public string HeadImagePath { get; set; }
        public string NickName { get; set; }
        public decimal Price { get; set; }
        public DateTime DatingTime { get; set; }
        public DateTime ResponseTime { get; set; }
        public string Address { get; set; }
        public int ResponseId { get; set; }
        public string PageShowDatingTime { get; set; }

        public ChatingPara TChatingPara { get; set; }
         private TimeSpan datingTimeCount = new TimeSpan(0);
        public TimeSpan DatingTimeCount {
            get {
                return  datingTimeCount;
            }
            // The notification names DatingTimeCountToString, not this property, so bindings to
            // the formatted string refresh while bindings to DatingTimeCount get no notice;
            // setting an equal value raises nothing.
            set {
                if (datingTimeCount != value)
                {
                    datingTimeCount = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("DatingTimeCountToString"));
                    }
                }
            }
        }
        /// <summary>
        /// Joins only the nonzero hour, minute and second parts with unit suffixes, so 1h 0m 5s
        /// gives "1小时5秒". Zero, sub-second or negative spans give an empty string, and days are
        /// dropped, so 25 hours shows as 1 hour.
        /// </summary>
        public string  DatingTimeCountToString {
            get {
                string value = string.Empty;
                if (datingTimeCount.Hours > 0) {
                    value = value + string.Format("{0}小时",datingTimeCount.Hours);
                }
                if (datingTimeCount.Minutes > 0)
                {
                    value = value + string.Format("{0}分", datingTimeCount.Minutes);
                }
                if (datingTimeCount.Seconds > 0)
                {
                    value = value + string.Format("{0}秒", datingTimeCount.Seconds);
                }
                return value;
            }
        }
        
        public HeadClickModel HeadModel { get; set; }
        
    }
    public class HeadClickModel {
        public string HeadPath { get; set; }
        public int DemandId { get; set; }
        public int DemandUserId { get; set; }
    }
}
