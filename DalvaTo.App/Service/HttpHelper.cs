/*
 * Sends requests to a web API and turns the replies into objects. For a request body,
 * RequestCreate encrypts it, Bzip2-compresses it and writes it as UTF-8. DeserializeRequest then
 * reads the reply, decompresses it, decrypts it and deserializes the JSON. The sync methods block
 * on the response, while the Async variants deliver the result to a callback on a thread-pool
 * thread. The non-generic Post also keeps the locally stored login token in step with the server's
 * reply. PostLog is separate: it writes its body as plain text and discards every failure.
 */
namespace DalvaTo.App.Service
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using DalvaTo.Api.Common;
    using DalvaTo.App.Service.DataBase;
    using DalvaTo.XamarinForm.Model;
    using static DalvaTo.XamarinForm.Model.EnumDefine;
    using Newtonsoft.Json;

    public class HttpHelper
    {
        private readonly CookieContainer _cookie = new CookieContainer();
        /// <summary>
        /// Encrypts outgoing bodies and decrypts replies while Encryption is true.
        /// </summary>
        private readonly SymmetricMethod _msg2Code;
        /// <summary>
        /// Set to true and never changed in this class, and read on both the send and the receive
        /// side, so both directions always switch together.
        /// </summary>
        private bool Encryption = true;
        private readonly Base64 _base64;

        public HttpHelper()
        {
            this._msg2Code = new SymmetricMethod();
            this._base64 = new Base64();
        }

        /// <summary>
        /// Blocks until the reply is parsed. Any failure is rethrown as a plain Exception carrying
        /// only the original message, so the exception type and stack trace are lost.
        /// </summary>
        public T Post<T>(string url, object postData)
        {
            try
            {
                Task<WebRequest> request = this.RequestCreate(url, "POST", postData);
                return this.DeserializeRequest<T>(request);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Unlike RequestCreate, this sends the body unencrypted and uncompressed with a 90-second
        /// timeout, never asks for a response, and ignores every exception. When postData is null,
        /// nothing is written at all.
        /// </summary>
        public void PostLog(string url, object postData)
        {
            try
            {
                WebRequest wq = WebRequest.Create(url);
                //使用POST方式发送数据
                wq.Method = "POST";
                //想要传递XML格式数据

                wq.ContentType = "text/xml";
                if (postData != null)
                {
                    string body = postData.ToString();

                    //将需要post数据的字符便保存到Buffer byte[]中

                    var buffer = Encoding.UTF8.GetBytes(body);
                    //指定发送post数据的长度
                    wq.ContentLength = buffer.Length;
                    //定义请求超时时间为90秒
                    wq.Timeout = 90000;
                    //获得请求流
                    using (var requestStream = wq.GetRequestStream())
                    {
                        var stream = new MemoryStream(buffer);
                        byte[] btContent = new byte[102400];
                        int intByte = 0;
                        do
                        {
                            intByte = stream.Read(btContent, 0, btContent.Length);
                            if (intByte > 0)
                            {
                                requestStream.Write(btContent, 0, intByte);
                                requestStream.Flush();
                            }
                        } while (intByte > 0);
                        stream.Close();
                        requestStream.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Expects the server's standard envelope. On success it returns it, on NeedLogin it
        /// returns null, and on any other status it throws with the server's message.
        /// </summary>
        public HttpApiDataModel<object> Post(string url, object postData)
        {
            try
            {
                Task<WebRequest> request = this.RequestCreate(url, "POST", postData);
                var res=this.DeserializeRequest<DalvaTo.XamarinForm.Model.HttpApiDataModel<object>>(request);
                if (res.Status == DataStatus.Success)
                {
        
                    // A changed token is saved as the first stored user item. A failure while
                    // storing it is ignored, so the reply is still returned.
                    if (res.Token != DalvaTo.XamarinForm.App.Token)
                    {
                        try
                        {
                            var item = new UserInfoData();
                            item.InsertAndUpdateFirstItem(new ClientUserInfo() { Token = res.Token == null ? "" : res.Token });
                        }
                        catch (Exception)
                        {

                        }
                    }
                    return res;
                }
                else if (res.Status == DataStatus.Unsuccess)
                {
                    // The session is treated as expired: the stored user item is deleted and null
                    // is returned instead of throwing, so callers have to handle null.
                    if (res.Code == FaileType.NeedLogin)
                    {
                        var item = new UserInfoData();
                        item.DeleteFirstItem();
                        return null;
                    }
                    throw new Exception(res.Message);
                }

                throw new Exception(res.Message);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// No body is attached, so the network call only happens when DeserializeRequest asks for
        /// the response.
        /// </summary>
        public T Get<T>(string url)
        {
            Task<WebRequest> request = this.RequestCreate(url);
            return this.DeserializeRequest<T>(request);

        }
        /// <summary>
        /// The body is written on the calling thread, because RequestCreate finishes before
        /// returning. Only reading and parsing the reply runs on the thread pool.
        /// </summary>
        public void PostAsync<T>(string url, object postData, Action<T> callback)
        {
            Task<WebRequest> request = this.RequestCreate(url, "POST", postData);
            this.DeserializeRequestAsync(request, callback);
        }

        public void GetAsync<T>(string url, Action<T> callback)
        {
            Task<WebRequest> request = this.RequestCreate(url);
            this.DeserializeRequestAsync(request, callback);
        }

        /// <summary>
        /// Although declared async, this has no awaits, so it runs to completion on the caller's
        /// thread and returns an already completed or faulted task. Its exceptions only surface
        /// when DeserializeRequest reads request.Result.
        /// </summary>
        private async Task<WebRequest> RequestCreate(string url, string method = "GET", object postData = null)
        {
            WebRequest wq = WebRequest.Create(url);
            try
            {
                
                //使用POST方式发送数据
                wq.Method = method;
                //想要传递XML格式数据
                
                wq.ContentType = "text/xml";
             
                if (postData != null)
                {
                    string body = postData.ToString();

                    // Encrypting before compressing means DeserializeRequest must undo the steps
                    // in reverse order: decompress first, then decrypt.
                    if (Encryption)
                    {
                        body = this._msg2Code.Encrypto(body);
                    }

                    body = SharedProject.Common.Zip.Bzip2Compress(body);


                    //将需要post数据的字符便保存到Buffer byte[]中

                    var buffer = Encoding.UTF8.GetBytes(body);
                    //指定发送post数据的长度
                    wq.ContentLength = buffer.Length;
                    //定义请求超时时间为15秒
                    wq.Timeout = 15000;
                    // This is a process-wide setting, reapplied on every request that has a body.
                    ServicePointManager.DefaultConnectionLimit = 50;
                    //获得请求流
                    using (var requestStream = wq.GetRequestStream())
                    {
                        var stream = new MemoryStream(buffer);
                        // The body is copied in chunks of at most 102400 bytes. For example, a
                        // 250000-byte body goes out as writes of 102400, 102400 and 45200 bytes.
                        byte[] btContent = new byte[102400];
                        int intByte = 0;
                        do
                        {
                            intByte = stream.Read(btContent, 0, btContent.Length);
                            if (intByte > 0)
                            {
                                requestStream.Write(btContent, 0, intByte);
                                requestStream.Flush();
                            }

                        } while (intByte > 0);
                        stream.Close();
                        requestStream.Close();
                    }
                }
                return wq;
            }
            catch (WebException ex)
            {
                // Both branches throw. A failed name lookup additionally sets
                // App.HttpRequestStatus and shows the network-not-connected message first.
                if (ex.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    DalvaTo.XamarinForm.App.HttpRequestStatus = true;
                    Xamarin.Forms.DependencyService.Get<DalvaTo.XamarinForm.Services.IHelperService>().ShowMessage("网络未连接，请检查你的网络设置");
                }
                else
                {
                    throw new Exception(ex.Message);
                }
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// A null callback is replaced by a no-op. Any exception during the request or parsing
        /// becomes default(T), so the callback is always invoked, on a pool thread rather than the
        /// UI thread.
        /// </summary>
        private void DeserializeRequestAsync<T>(Task<WebRequest> request, Action<T> callback)
        {
            callback = callback ?? new Action<T>(t =>{});
            ThreadPool.QueueUserWorkItem(new WaitCallback(o =>
            {
                T result;
                try
                {
                    result = this.DeserializeRequest<T>(request);
                }
                catch (Exception)
                {
                    result = default(T);
                }
                callback.Invoke(result);
            }));
        }

        private T DeserializeRequest<T>(Task<WebRequest> request)
        {
            try
            {

                // For a GET, GetResponse is where the request is actually sent. A fault from
                // RequestCreate arrives here wrapped in an AggregateException, which the
                // WebException handler below does not catch.
                using (WebResponse response = request.Result.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    if (stream != null)
                    {
                        using (var reader = new StreamReader(stream, Encoding.GetEncoding("utf-8")))
                        {
                            var content = reader.ReadToEnd();
                            // The reply is read as UTF-8 text, so the compressed and encrypted
                            // payload travels as a string, not raw bytes.
                            content = SharedProject.Common.Zip.Bzip2Decompress(content);
                            if (Encryption)
                            {
                                content = this._msg2Code.Decrypto(content);
                                return JsonConvert.DeserializeObject<T>(content);
                            }
                            return JsonConvert.DeserializeObject<T>(content);
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                // A failed name lookup returns default(T) after notifying the user. Any other
                // WebException is rethrown with only its message.
                if (ex.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    DalvaTo.XamarinForm.App.HttpRequestStatus = true;
                    Xamarin.Forms.DependencyService.Get<DalvaTo.XamarinForm.Services.IHelperService>().ShowMessage("网络未连接，请检查你的网络设置");
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
            // Also reached when the response has no stream.
            return default(T);
        }
    }
}
