using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 用于个人中心页面API的Model
    /// </summary>
    public class MainPageInfoModel
    {
        /// <summary>
        /// 供客户端保存的参数
        /// </summary>
        public List<SysParaResponseModel> SysParaList { get; set; }

        /// <summary>
        /// 上一单返回数据
        /// </summary>
        public ServantOrderSelecReturntModel ServantOrderSelecReturnt { get; set; }

        /// <summary>
        /// Tells the page which state the user is in and which demand or response ID it should
        /// show.
        /// </summary>
        public UserTypeModel UserType{get;set;}
        /// <summary>
        /// 当前订单数
        /// </summary>
        public int OrderCount { get; set; }


    }
}
