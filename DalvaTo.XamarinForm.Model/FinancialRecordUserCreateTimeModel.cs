/*
 * Holds a user's registration time together with a separate year and month.
 */
using System;

namespace DalvaTo.XamarinForm.Model
{
    public class FinancialRecordUserCreateTimeModel
    {
        /// <summary>
        /// 用户的注册时间
        /// </summary>
        public DateTime UserCreateTime { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
    }
}
