/*
 * One page of results of type T, plus the total record count across all pages.
 */
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 指定代理
    /// </summary>
    /// <typeparam name="T">>返回结果实体类型</typeparam>
    public class SplitPageResult<T>
    {
        public int TotalRecordCount { get; set; }
        public List<T> Result { get; set; }
    }
}
