/*
 * Groups cached API calls under one string key. The list holds entries that each pair a function
 * type with the argument object passed to it.
 */
using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 缓存的是json数据
    /// </summary>
    public class ApiServerCacheListModel
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key
        {
            get;
            set;
        }
        /// <summary>
        /// 对应值
        /// </summary>
        public List<ApiServerCacheModel> AiApiServerCacheModels
        {
            get;
            set;
        }
    }
}
