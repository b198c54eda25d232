// Stand-in server: dispatch of the API's function codes. Each area of the API is a partial class
// file (Handlers.*.cs); a method marked [Api(code)] handles that code, and the table is built
// from those marks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DalvaTo.XamarinForm.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ApiAttribute : Attribute
    {
        public ApiFunctionType[] Codes { get; }
        /// <summary>True when the call needs no logged-in user.</summary>
        public bool Anonymous { get; set; }
        public ApiAttribute(params ApiFunctionType[] codes) { Codes = codes; }
    }

    /// <summary>A failure answered as Status 失败 with its message and code.</summary>
    public class ApiException : Exception
    {
        public FaileType Code { get; }
        public ApiException(string message, FaileType code = FaileType.参数错误) : base(message) { Code = code; }
    }

    /// <summary>One API call: who calls, with what, and what goes back besides Data.</summary>
    public class Call
    {
        public ApiFunctionType Code { get; set; }
        public User User { get; set; }
        public string Token { get; set; }
        public string Para { get; set; }
        public string BaseUrl { get; set; }
        public int Total { get; set; }
        public string ReplyToken { get; set; }

        public T Get<T>() where T : new()
        {
            return string.IsNullOrEmpty(Para) ? new T() : JsonConvert.DeserializeObject<T>(Para) ?? new T();
        }

        public int GetInt()
        {
            return string.IsNullOrEmpty(Para) ? 0 : JsonConvert.DeserializeObject<int>(Para);
        }
    }

    public partial class Handlers
    {
        private readonly Store _store;
        private readonly ChatServerHub _hub;
        private readonly Dictionary<ApiFunctionType, (MethodInfo Method, ApiAttribute Api)> _table = new Dictionary<ApiFunctionType, (MethodInfo, ApiAttribute)>();

        public Handlers(Store store, ChatServerHub hub)
        {
            _store = store;
            _hub = hub;
            foreach (var m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var api = m.GetCustomAttribute<ApiAttribute>();
                if (api == null) continue;
                foreach (var code in api.Codes) _table.Add(code, (m, api));
            }
        }

        public IEnumerable<ApiFunctionType> Codes => _table.Keys;

        public HttpApiDataModel<object> Dispatch(AppApiMethodModel<string> request, string baseUrl)
        {
            lock (_store)
            {
                var call = new Call { Code = request.FunctionType, Token = request.Token, Para = request.Para, BaseUrl = baseUrl, User = _store.UserByToken(request.Token) };
                if (!_table.TryGetValue(request.FunctionType, out var entry))
                    return Fail(request, "不支持的功能码 " + (int)request.FunctionType, FaileType.参数错误);
                if (!entry.Api.Anonymous && call.User == null)
                    return Fail(request, "请登录", FaileType.请登录);
                try
                {
                    var data = entry.Method.Invoke(this, new object[] { call });
                    return new HttpApiDataModel<object>
                    {
                        Status = DataStatus.成功,
                        Data = JToken.FromObject(data ?? new object()),
                        Total = call.Total,
                        Token = call.ReplyToken ?? request.Token
                    };
                }
                catch (TargetInvocationException e) when (e.InnerException is ApiException a)
                {
                    return Fail(request, a.Message, a.Code);
                }
                catch (TargetInvocationException e) when (e.InnerException is JsonException)
                {
                    return Fail(request, "参数错误: " + e.InnerException.Message, FaileType.参数错误);
                }
            }
        }

        private static HttpApiDataModel<object> Fail(AppApiMethodModel<string> request, string message, FaileType code)
        {
            return new HttpApiDataModel<object> { Status = DataStatus.失败, Message = message, Code = code, Data = new JObject(), Token = request.Token };
        }

        /// <summary>A page of a list, with the total count sent back in Total.</summary>
        private static List<T> PageOf<T>(Call call, IEnumerable<T> items, PageModel page)
        {
            var all = items.ToList();
            call.Total = all.Count;
            if (page == null || page.PageSize <= 0) return all;
            var num = Math.Max(page.PageNum, 1);
            return all.Skip((num - 1) * page.PageSize).Take(page.PageSize).ToList();
        }

        private static SplitPageResult<T> SplitPage<T>(Call call, IEnumerable<T> items, PageModel page)
        {
            var result = PageOf(call, items, page);
            return new SplitPageResult<T> { TotalRecordCount = call.Total, Result = result };
        }

        private static BoolResultModel Bool(bool result)
        {
            return new BoolResultModel { Result = result };
        }
    }
}
