namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 请求个人信息界面的callapi的规定参数，这个接口用于获取个人信息界面的信息
    /// </summary>
    public class PersonlInfoPageRequestModel {
    }

    /// <summary>
    /// 这个接口实体的数据用于个人信息界面的信息
    /// </summary>
    public class PersonlInfoPageModel
    {
        /// <summary>
        /// 手机号码
        /// </summary>
        public string PhoneNum { get; set; }
        /// <summary>
        /// 用于客户端生成二维码的地址
        /// </summary>
        public string HeadCirclePath { get; set; }
        /// <summary>
        /// 昵称

        /// </summary>
        public string NickName_New { get; set; }
        /// <summary>
        /// 推广分享二维码地址
        /// </summary>
        public string QRCodePath { get; set; }
        /// <summary>
        /// 用于责任客服资料修改页面的绑定状态开关状态

        /// </summary>
        public bool DataChangeIsCheked { get; set; }
        /// <summary>
        /// Nullable, so a user with no agent comes back as null rather than zero.
        /// </summary>
        public int? AgentID { get; set; }

        /// <summary>
        /// Expense and income are held as strings, not decimals, so they must be parsed before any
        /// arithmetic.
        /// </summary>
        public string RecommendExpense { get; set; }

        public string RecommendIncome { get; set; }
        /// <summary>
        /// 用于平台推荐页面展示
        /// </summary>
        public CustomerApplyRecommendedStatusModel RecommendedStatusModel { get; set; }
    }


}
