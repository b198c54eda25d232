using System;
using System.Collections.Generic;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 需求搜索  数据库请求Model
    /// </summary>
    public class DemandSercheRequestTableModel
    {
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 需求类型
        /// </summary>
        public DatingType DatingType { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Sex Sex { get; set; }
        /// <summary>
        /// 排序类型
        /// </summary>
        public List<OrderType> OrderType { get; set; }
        /// <summary>
        /// 分页
        /// </summary>
        public PageModel Page { get; set; }

        /// <summary>
        /// 选择的城市
        /// </summary>
        public SysAreaModel Area { get; set; }


    }

    /// <summary>
    /// 需求搜索 前端请求Model
    /// </summary>
    public class DemandSercheRequestModel
    {
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 需求类型
        /// </summary>
        public DatingType DatingType { get; set; }

    }
    /// <summary>
    /// 需求搜索返回类
    /// </summary>
    public class DemandSercheResponseModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 约会地点
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 门店时间
        /// </summary>
        public DateTime DatingTime { get; set; }
        /// <summary>
        /// 推送时间
        /// </summary>
        public DateTime? PushTime { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Sex Sex { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public int? Age { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }
        /// <summary>
        /// 是否公开信息
        /// </summary>
        public bool IsPubPersnolInfo { get; set; }

        /// <summary>
        /// 距离
        /// </summary>
        public double Distance { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        public string HeadImage { get; set; }
        /// <summary>
        /// 圆头像
        /// </summary>
        public string CircleHeadImage { get; set; }
        /// <summary>
        /// 响应人数
        /// </summary>
        public int Num { get; set; }
        /// <summary>
        /// 需求地区
        /// </summary>
        public int SysAreaID { get; set; }
        /// <summary>
        /// 价格是否显示
        /// </summary>
        public bool PriceVisible { get; set; }
        /// <summary>
        /// 显示的地址
        /// </summary>
        public string AddressView { get; set; }

    }
}
