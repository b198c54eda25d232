/*
 * Sends one request to the app's API server and turns the reply into a typed result. The caller's
 * model is serialized to JSON and sent inside an AppApiMethodModel envelope with a token and the
 * function code. The server's Data field is then deserialized into TS. The static
 * App.HttpRequestStatus flag, JStatuClass.Total and on-screen messages are set along the way.
 */
using System;
using System.Threading;
using Xamarin.Forms;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using DalvaTo.App.Service.DataBase;
using Plugin.Connectivity;
using Newtonsoft.Json;

namespace DalvaTo.App.Service.HttpRequest
{
    /// <summary>
    /// 基础服务
    /// </summary>
    public class BaseService
    {
        private readonly HttpHelper _httpHelper;
        public BaseService()
        {
            _httpHelper = new HttpHelper();
        }
        /// <summary>
        /// 请求服务器及返回
        /// </summary>
        /// <typeparam name="T">请求参数类型</typeparam>
        /// <typeparam name="TS">返回参数类型</typeparam>
        /// <param name="model">请求模型</param>
        /// <param name="postType">请求码</param>
        /// <returns></returns>
        public TS RequestAndResponse<T, TS>(T model, ApiFunctionType postType)
        {
            //弹框准备
            var helperservice = DependencyService.Get<IHelperService>();
            try
            {
                // When offline, the method returns a newly built TS instead of null, so list
                // results arrive empty.
                if (!CrossConnectivity.Current.IsConnected)
                {
                    helperservice.ShowMessage("网络未连接，请检查你的网络设置");
                    return Activator.CreateInstance<TS>();
                }
                string token = DalvaTo.XamarinForm.App.Token;
                //如果token为空，则从数据库中取出
                if (string.IsNullOrEmpty(token))
                {
                    var sql = new UserInfoData();
                    var info = sql.GetFirstItem();
                    if (info != null)
                    {
                        token = info.Token ?? "";
                    }
                }
                //序列化参数
                var jsonString = JsonConvert.SerializeObject(new AppApiMethodModel<string>
                {
                    Token = token,
                    FunctionType = postType,
                    Para = JsonConvert.SerializeObject(model)
                });

                // Stays null if a timed request never assigns it, and then default(TS) is returned
                // below.
                HttpApiDataModel<object> res = null;
                //聊天部分不限时，直接请求
                if (postType== ApiFunctionType.QuestionSend
                    || postType == ApiFunctionType.ChatReSendMessage
                    || postType == ApiFunctionType.ChatMessageList
                    || postType== ApiFunctionType.OpenVipMessageSend)
                {
                    res = _httpHelper.Post(ApiPara.ApiServer, jsonString);
                }
                else
                {
                    // The source's own 10-second timer is far past the 3-second wait, so within
                    // the wait only the worker's Cancel call below can set
                    // IsCancellationRequested.
                    var cancelTokenSource = new CancellationTokenSource(10000);
                    var task = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        res = _httpHelper.Post(ApiPara.ApiServer, jsonString);
                        // Cancel is used here as a "finished" signal rather than as an abort. The
                        // check after Wait reads it to tell a completed post from a slow one.
                        cancelTokenSource.Cancel();
                    }, cancelTokenSource.Token).Wait(3000);
                    //判断请求是否超过3秒，如果超过废弃请求结果
                    if (!cancelTokenSource.IsCancellationRequested)
                    {
                        cancelTokenSource.Cancel();
                        DalvaTo.XamarinForm.App.HttpRequestStatus = true;
                        helperservice.ShowMessage("网络未连接，请检查你的网络设置");
                        return Activator.CreateInstance<TS>();
                    }
                }
                DalvaTo.XamarinForm.App.HttpRequestStatus = false;
                if (res != null)
                {
                    // The total count from the reply is kept in shared static state, where other
                    // code can read it after the call.
                    JStatuClass.Total = res.Total;
                    return JsonConvert.DeserializeObject<TS>(res.Data.ToString());
                }
                else return default(TS);
            }
            catch (Exception e)
            {
                // Every exception raised inside the try is shown to the user and turned into
                // default(TS), for example null for reference types, so callers get no exception
                // from this block.
                DalvaTo.XamarinForm.App.HttpRequestStatus = false;
                helperservice.ShowMessage(e.Message);
                return default(TS);
            }
        }
    }
}
