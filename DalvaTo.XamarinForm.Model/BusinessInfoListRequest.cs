using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 分页商户信息列表请求
    /// </summary>
    public class BusinessInfoListRequest
    {
             /// <summary>
        /// 当前坐标经度
        /// </summary>
        public double Longitude
        {
            // Longitude and latitude are doubles here, while the demand models use decimal for the
            // same values.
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
            // Several sort types can be sent at once as a list.
            get;
            set;
        }

        /// <summary>
        /// 选择区域
        /// </summary>
        public SysAreaModel Area
        {
            // Selected area as a full SysAreaModel, not a bare id.
            get;
            set;
        }
    }
}
