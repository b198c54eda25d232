using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 姐姐首页推荐主界面获取请求Model!
    /// </summary>
    public class CustomerRecommendUserRequestModel
    {

      /// <summary>
        /// 当前坐标经度
        /// </summary>
        public double Longitude
        {
            // Coordinates are doubles here, the same as in BusinessInfoListRequest.
            get;
            set;
        }
        /// <summary>
        /// 当前坐标纬度
        /// </summary>
        public double Latitude
        {
            get;
            set;
        }
        /// <summary>
        /// 分页
        /// </summary>
        public PageModel Page
        {
            get;
            set;
        }

        /// <summary>
        /// 排序类型
        /// </summary>
        public List<EnumDefine.OrderType> OrderType
        {
            // Several sort types can be sent together as a list.
            get;
            set;
        }

        /// <summary>
        /// 选择区域
        /// </summary>
        public SysAreaModel Area
        {
            // Area as a full SysAreaModel, as in the business list request.
            get;
            set;
        }
    }
}
