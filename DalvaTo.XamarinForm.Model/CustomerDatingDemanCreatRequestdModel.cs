using System;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
	/// <summary>
	/// 创建发布约会Request
	/// </summary>
   public class CustomerDatingDemanCreatRequestdModel
    {

        /// <summary>
        /// 人数
        /// </summary>
        public int num { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime createTime { get; set; }
        /// <summary>
        /// 约会时间
        /// </summary>
        public System.DateTime datingTime { get; set; }

        /// <summary>
        /// 约会地点
        /// </summary>
        public string datingAddress { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public EnumDefine.Sex sex { get; set; }
        /// <summary>
        /// 约会类型
        /// </summary>
        public EnumDefine.DatingType datingType { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        public decimal totalPrice { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public decimal Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public decimal Latitude { get; set; }

        /// <summary>
        /// 约会时长
        /// </summary>
        public int duration { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public int sysAreaID { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public EnumDefine.OrderStatus status { get; set; }
        /// <summary>
        /// 订单结束时间
        /// </summary>
        public DateTime endTime { get; set; }
        /// <summary>
        ///需求发布状态
        /// </summary>
        public bool publishStatus { get; set; }
        /// <summary>
        /// 当前选中单据是都显示当前的个人资料信息
        /// </summary>
        public bool isPubPersnolInfo { get; set; }

        /// <summary>
        /// 需求添加的额外条件
        /// </summary>
        public CustomerDatingDemandconditionModel Condition { get; set; }

        /// <summary>
        /// 推荐姐姐ID
        /// </summary>
        public int SelectCommendUserID { get; set; }

    }

    /// <summary>
    /// 需求删选条件
    /// </summary>
    public class CustomerDatingDemandconditionModel
    {
        /// <summary>
        /// 身高
        /// </summary>
        public string height { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string style { get; set; }
        /// <summary>
        /// 工作
        /// </summary>
        public string job { get; set; }
    }

    /// <summary>
    /// 创建订单成功返回Model
    /// </summary>
    public class CustomerDatingCreateResponseModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 后面是否要发布
        /// </summary>
        public bool PublishStatus { get; set; }
    }

    /// <summary>
    /// 订单详情Model
    /// </summary>
    public class OrderDetailModel
    {
        /// <summary>
        /// id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 约会姐姐人数
        /// </summary>
        public int num { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// 订单创建时间
        /// </summary>
        public System.DateTime createTime { get; set; }
        /// <summary>
        /// 约会时间
        /// </summary>
        public System.DateTime datingTime { get; set; }
        /// <summary>
        /// 约会地点
        /// </summary>
        public string datingAddress { get; set; }
        /// <summary>
        /// timenn is a string, unlike the DateTime fields beside it, so nothing here parses it or
        /// checks it against datingTime or createTime. Consumers get whatever text the server put
        /// in. totalPrice and AllPrice are a decimal and its display string, and Price and
        /// SimplePrice pair the same way. This model does not keep either pair in sync, so whoever
        /// sets the decimal must also set the matching string.
        /// </summary>
        public string timenn { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public EnumDefine.Sex sex { get; set; }
        /// <summary>
        /// 是否单次
        /// </summary>
        public EnumDefine.DatingType datingType { get; set; }
        /// <summary>
        /// 约会付款总价
        /// </summary>
        public decimal totalPrice { get; set; }
        /// <summary>
        /// 上面字符串
        /// </summary>
        public string AllPrice { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 价格字符串
        /// </summary>
        public string SimplePrice { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public decimal Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public decimal Latitude { get; set; }
        /// <summary>
        /// 客户端需求是否显示我的个人信息
        /// </summary>
        public bool ResponseIsEnd { get; set; }
        /// <summary>
        /// 约会时长
        /// </summary>
        public int duration { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public int sysAreaID { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public EnumDefine.OrderStatus status { get; set; }
        /// <summary>
        /// 订单结束时间
        /// </summary>
        public DateTime endTime { get; set; }
        /// <summary>
        ///需求发布状态
        /// </summary>
        public bool publishStatus { get; set; }
        /// <summary>
        /// 当前选中单据是都显示当前的个人资料信息
        /// </summary>
        public bool isPubPersnolInfo { get; set; }

        /// <summary>
        /// 需求添加的额外条件
        /// </summary>
        public CustomerDatingDemandconditionModel Condition { get; set; }

        /// <summary>
        /// 需求相关的回应列表,订单列表
        /// </summary>
        public List<MyOrderCenterResponseModel> OrderUserList { get; set; }

    }
}
