using System;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 需求响应请求Model
    /// </summary>
    public  class DemandResponseRequestModel
    {
        /// <summary>
        /// 需求Id
        /// </summary>
        public int demandId { get; set; }
        /// <summary>
        /// 需求响应类型 0-服务者响应 1-需求者邀请
        /// </summary>
        public DatingDemandResponseType Type { get; set; }
        /// <summary>
        /// 分页
        /// </summary>
        public PageModel Page { get; set; }

    }

    /// <summary>
    /// 平台推荐需求响应请求Model
    /// </summary>
    public class RecommendedResponseDemondModel
    { 
    /// <summary>
    /// 需求Id
    /// </summary>
    public int demandId { get; set; }

        /// <summary>
        /// 响应用户Id
        /// </summary>
        public int ResponseUserId { get; set; }
        /// <summary>
        /// 需求响应类型 0-服务者响应 1-需求者邀请
        /// </summary>
        public DatingDemandResponseType Type { get; set; }
        /// <summary>
        /// 分页
        /// </summary>
        public PageModel Page { get; set; }


    }

    /// <summary>
    /// 需求响应返回Model
    /// </summary>
   public class DemandResponseReturnModel
    {
        /// <summary>
        /// 响应编号
        /// </summary>
        public int ResponsId { get; set; }
        /// <summary>
        /// 需求ID
        /// </summary>
        public int DemandId { get; set; }
        /// <summary>
        /// 响应事件
        /// </summary>
        public DateTime ResponseTime { get; set; }
        /// <summary>
        /// 需求方是否已选择
        /// </summary>
        public bool IsChoose { get; set; }
        /// <summary>
        /// 响应状态
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// 响应类型
        /// </summary>
        public DatingDemandResponseType ResponsType { get; set; }
        /// <summary>
        ///约会人数
        /// </summary>
        public int Num { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 约会时间
        /// </summary>
        public DateTime DatingTime { get; set; }
        /// <summary>
        /// 约会地点
        /// </summary>
        public string DatingAddress { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Sex Sex { get; set; }
        /// <summary>
        /// 需求类型
        /// </summary>
        public DatingType DatingType { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public decimal Longitude { get; set; }
        /// <summary>
        ///纬度
        /// </summary>
        public decimal Latitude { get; set; }
        /// <summary>
        ///时长
        /// </summary>
        public int Duration { get; set; }
        /// <summary>
        /// 需求地区
        /// </summary>
        public int SysAreaID { get; set; }
        /// <summary>
        /// 需求状态
        /// </summary>
        public OrderStatus demandStatus { get; set; }
        /// <summary>
        /// 推送时间
        /// </summary>
        public DateTime? PubshTime { get; set; }
        /// <summary>
        /// 需求失效时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        ///需求审核状态
        /// </summary>
        public bool PublishStatus { get; set; }
        /// <summary>
        ///个人资料是否公开
        /// </summary>
        public bool IsPubPersnolInfo { get; set; }


    }
}
