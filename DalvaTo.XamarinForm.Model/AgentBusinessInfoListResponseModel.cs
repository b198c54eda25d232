/*
 * Plain data row with text fields, decimal amounts (CurrentAmount, AgentRatio) and an int count;
 * the start and end times are held as strings, not as time types.
 */
using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 代理商下属商家列表返回
    /// </summary>
    public class AgentBusinessInfoListResponseModel
    {
        public int ID { get; set; }
        public String Name { get; set; }
        public String Area { get; set; }
        public String Address { get; set; }
        public String Contacts { get; set; }
        public String ContactNumber { get; set; }
        public String BussinessStartTime { get; set; }
        public String BusinessEndTime { get; set; }
        public decimal CurrentAmount { get; set; }
        public int OrderCount { get; set; }
        public decimal AgentRatio { get; set; }
        public String PicPath { get; set; }
    }
}
