/*
 * Plain data carrier with int ids, text fields and times held as strings, plus two nested lists:
 * room models and image paths as strings. Either list can be null if nothing fills it.
 */
using System;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商户详情返回
    /// </summary>
    public class BusinessDetailsReturnModel
    {
        public int ID { get; set; }
        public int DemandID { get; set; }
        public String Name { get; set; }
        public String Address { get; set; }
        public String Contacts { get; set; }
        public String ContactNumber { get; set; }
        public String BussinessStartTime { get; set; }
        public String BusinessEndTime { get; set; }
        /// <summary>
        /// 包房
        /// </summary>
        public List<BusinessRoomResponseModel> rooms { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public List<String> path { get; set; }
    }
}
