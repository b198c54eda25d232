using System;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 收我发起的需求，对应响应客服的约客人员列表数据实体
    /// </summary>
    public class MyUnsettledPersonnelResponseModel
    {
        /// <summary>
        /// 响应客服的OrderID
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 响应客服的UserID
        /// </summary>
        public int ResponseUserId { get; set; }
        /// <summary>
        /// 响应客服的昵称
        /// </summary>
        public string NickName { get; set; }
        /// <summary>
        /// 响应客服的头像
        /// </summary>
        public string HeadImage { get; set; }
        /// <summary>
        /// 响应客服的性别
        /// </summary>
        public EnumDefine.Sex Sex { get; set; }
        /// <summary>
        /// 响应客服的订单状态
        /// </summary>
        public EnumDefine.OrderStatus OrderStatus { get; set; }
        /// <summary>
        /// 响应客服发起约客时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 响应客服的报价
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 页面（收我发起的需求下的约客时间）
        /// </summary>
        public string time { get; set; }
        /// <summary>
        /// 页面状态（收我发起的需求下的约客状态（约客状态说明））
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 用于判断Btn是否可见，及按钮数据传递
        /// </summary>
        public BtnValue BtnValue { get; set; }
        /// <summary>
        /// A second button with the same shape as BtnValue, used for charge-back.
        /// </summary>
        public BtnValue ChargeBackBtn { get; set; }

        /// <summary>
        /// Kept apart from StartTime, which is when the responder started. BtnValue carries its own
        /// DatingTime field.
        /// </summary>
        public DateTime DatingTime { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public EnumDefine.OrderPayStatus PayStatus { get; set; }

        /// <summary>
        /// A separate enum from OrderStatus above, and the two are not interchangeable.
        /// </summary>
        public EnumDefine.OrderRecordStatu OrderRecordStatus { get; set; }
        /// <summary>
        /// Data used when the head image is tapped. Its ResponseUserId repeats the top-level field.
        /// </summary>
        public HeadImgClick HeadImgClick {get;set;}
        /// <summary>
        /// 微信用测试时展示给客服
        /// </summary>
        public string Phone { get; set; }
    }

    public class HeadImgClick {
        /// <summary>
        /// 用户头像路径
        /// </summary>
        public string HeadPath { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public int DemandId { get; set; }
        /// <summary>
        /// 响应客服的userid 在个人主页下当id传值
        /// </summary>
        public int ResponseUserId { get; set; }
        /// <summary>
        /// 响应订单ID
        /// </summary>
        public int ResponseId { get; set; }
    }
    /// <summary>
    /// Property names here are the wire names, including lower-case isvisible, so renaming any of
    /// them changes the serialized keys.
    /// </summary>
    public class BtnValue
    {
        public int OrderId { get; set; }
        public bool isvisible { get; set; }
        public decimal Price { get; set; }
        public DateTime DatingTime { get; set; }
        public EnumDefine.OrderPayStatus PayStatus { get; set; }
    }
}
