// Stand-in for the Alipay SDK's PayTask. There is no Alipay app on this device, so a payment is not
// made: PayV2 answers as Alipay does when the user leaves without paying (resultStatus "6001").
// Only a test's own call may set another answer (AnswerForTests).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Android.StandIn;

namespace Com.Alipay.Sdk.App
{
    public class PayTask : Java.Lang.Object
    {
        /// <summary>For tests only: the answer to give an order instead of "unpaid".</summary>
        public static Func<string, IDictionary<string, string>> AnswerForTests;

        public PayTask(Activity activity) { }

        public virtual IDictionary<string, string> PayV2(string orderInfo, bool isShowPayLoading)
        {
            DeviceScreen.Add("alipay: " + orderInfo);
            var answer = AnswerForTests?.Invoke(orderInfo)
                ?? new Dictionary<string, string> { ["resultStatus"] = "6001", ["result"] = "", ["memo"] = "用户中途取消" };
            return new JavaDictionary<string, string>(answer);
        }
    }
}
