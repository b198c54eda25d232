using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商户详情页返回Model
    /// </summary>
    public class BusinessInfoDetailsResponseModel
    {
        /// <summary>
        /// 商户信息
        /// </summary>
        public BusinessInfoListResponseModel Details{get;set;}

        /// <summary>
        /// 场所图片
        /// </summary>
        public AdjuctModel Files{get;set;}
        /// <summary>
        /// 商户下的包间信息
        /// </summary>
        public List<BusinessRoomResponseModel> BusinessRoom{get;set; }
    }
}
