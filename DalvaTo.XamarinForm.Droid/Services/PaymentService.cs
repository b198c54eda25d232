/*
 * Runs Alipay SDK payments off the UI thread and reports the outcome through OnPayFinished. Init
 * must store the activity first, since DoPayment passes it to PayTask. Alipay starts a thread that
 * calls PayV2 with the order string and sends the result map to a Handler built in the
 * constructor. That handler raises the event; an exception on either thread shows a toast instead.
 */
using Android.App;
using Android.OS;
using DalvaTo.XamarinForm.Services;
using System;
using System.Collections.Generic;
using System.Threading;

namespace DalvaTo.XamarinForm.Droid.Services
{
    public class PaymentService : IPaymentService
    {
        public event EventHandler<AlipayResult> OnPayFinished;

        public PaymentService()
        {
            _helperService = new HelperService();
            // Bound to the thread that constructs the service, so OnPayFinished is raised there
            // rather than on the payment thread. The resultStatus, result and memo keys must all
            // be present, or the indexer throws.
            _handler = new Handler(msg =>
            {
                var result = (IDictionary<string, string>)msg.Obj;
                OnPayFinished?.Invoke(this, new AlipayResult
                {
                    ResultStatus = result["resultStatus"],
                    Result = result["result"],
                    Memo = result["memo"]
                });
            });
        }


        private static Activity _activity;
        private HelperService _helperService;
        private Handler _handler;
        public static void Init(Activity activity)
        {
            _activity = activity;
        }

        public void Alipay(string orderInfo)
        {
            try
            {
                var thread = new Thread(DoPayment);
                thread.Start(orderInfo);
            }
            catch (Exception ex)
            {
                _helperService.ShowMessage(ex.Message);
            }
        }

        private void DoPayment(object orderInfo)
        {
            try
            {
                var alipay = new Com.Alipay.Sdk.App.PayTask(_activity);
                var result = alipay.PayV2((string)orderInfo, false);
                _handler.SendMessage(new Message
                {
                    Obj = result as Android.Runtime.JavaDictionary<string, string>
                }
                );
            }
            catch (Exception ex)
            {
                _helperService.ShowMessage(ex.Message);
            }
        }
        public void AliAuth(string authInfo)
        {
        }
    }
}
