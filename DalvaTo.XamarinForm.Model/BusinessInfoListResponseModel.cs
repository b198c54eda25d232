/*
 * Plain data row; position is held as double Latitude and Longitude, while Distance is a string,
 * so comparing distances as numbers needs parsing first. Times are also held as strings.
 */
using System;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商户列表返回
    /// </summary>
    public class BusinessInfoListResponseModel
    {
        public int ID { get; set; }
        public String Name { get; set; }
        public String Address { get; set; }
        public int AreaID { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public String Contacts { get; set; }
        public String ContactNumber { get; set; }
        public String BussinessStartTime { get; set; }
        public String BusinessEndTime { get; set; }
        /// <summary>
        /// 距离
        /// </summary>
        public String Distance { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public String Path { get; set; }
    }
}
