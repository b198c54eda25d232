using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 是否是发起人的需求详情请求类
    /// </summary>
    public class DatingDemandDetailsRequestModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int demandId { get; set; }
    }

    /// <summary>
    /// 是否是发起人的需求详情返回类
    /// </summary>
    public class IsMyDatingDemandDetailsModel : BoolResultModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int demandId { get; set; }
    }
    /// <summary>
    /// 创建订单参数
    /// </summary>
    public class MyDatingDemandDetailsUserModel: BoolResultModel
    {
        /// <summary>
        /// 提示语句
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 订单信息
        /// </summary>
        public string OrderInfo { get; set; }
    }

}
