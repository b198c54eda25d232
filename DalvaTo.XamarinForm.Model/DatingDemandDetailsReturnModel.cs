using System;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 约会详情
    /// </summary>
    public class DatingDemandDetailsReturnModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int DemandUserId { get; set; }
        /// <summary>
        /// 头像原图
        /// </summary>
        public string HeadPicPath { get; set; }
        /// <summary>
        /// 圆头像
        /// </summary>
        public string CirclePicPath { get; set; }
        /// <summary>
        /// 需求者性别
        /// </summary>
        public Sex DemandSex { get; set; }
        /// <summary>
        /// 需求者年龄
        /// </summary>
        public int DemandAge { get; set; }
        /// <summary>
        /// 响应人数
        /// </summary>
        public int num { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime createTime { get; set; }
        /// <summary>
        /// 约会时间
        /// </summary>
        public DateTime datingTime { get; set; }
        /// <summary>
        /// 约会地址
        /// </summary>
        public string datingAddress { get; set; }
        /// <summary>
        /// 约会类型
        /// </summary>
        public DatingType DatingType { get; set; }
        /// <summary>
        /// 约会类型（中文）
        /// </summary>
        public string DatingTypeStr { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        public string totalPrice { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public decimal Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public decimal Latitude { get; set; }
        /// <summary>
        /// 约唱时长
        /// </summary>
        public int duration { get; set; }
        /// <summary>
        /// 需求地区
        /// </summary>
        public int sysAreaID { get; set; }

        /// <summary>
        /// 约会是否已经开始
        /// </summary>
        public OrderStatus Status { get; set; }
        /// <summary>
        /// 失效时间
        /// </summary>
        public DateTime endTime { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public bool publishStatus { get; set; }
        /// <summary>
        /// 发布者个人资料是否公开
        /// </summary>
        public bool isPubPersnolInfo { get; set; }
        /// <summary>
        /// 约唱人的身高
        /// </summary>
        public string height { get; set; }
        /// <summary>
        /// 约唱人的职业
        /// </summary>
        public string job { get; set; }
        /// <summary>
        /// 约唱人的年龄
        /// </summary>
        public int? age { get; set; }
        /// <summary>
        /// 约唱人的昵称
        /// </summary>
        public string nickName { get; set; }
        /// <summary>
        /// 约唱人的身高
        /// </summary>
        public string conditionHeight { get; set; }
        /// <summary>
        /// 约唱人的职业
        /// </summary>
        public string ConditionJob { get; set; }
        /// <summary>
        /// 约唱限定的年龄
        /// </summary>
        public string ConditionAge { get; set; }
        /// <summary>
        /// 约唱限定的性别
        /// </summary>
        public string demandSex { get; set; }
        /// <summary>
        /// 约唱限定的风格
        /// </summary>
        public string ConditionStyle { get; set; }
        /// <summary>
        /// 收入
        /// </summary>
        public string Income { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string PhoneNumber { get; set; }







    }
}
