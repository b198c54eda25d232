/*
 * Plain data carrier; it is the result type CustomerInfoService.BusinessAgentInfo reads back, with
 * an int ID and text fields only.
 */
using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 代理商信息
    /// </summary>
    public class BusinessAgentInfoModel
    {
        public int ID { get; set; }
        public String Name { get; set; }
        public String Phone { get; set; }
        public String Card { get; set; }
        public String Address { get; set; }
        public String Remark { get; set; }
    }
}
