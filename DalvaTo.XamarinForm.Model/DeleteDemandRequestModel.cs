using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 需求列表查询类
    /// </summary>
    public class DeleteDemandRequestModel
    {
        /// <summary>
        /// 响应ID
        /// </summary>
        public int ResponseId { get; set; }

        /// <summary>
        /// 分页
        /// </summary>
        public PageModel Page { get; set; }

    }
    /// <summary>
    /// 需求列表返回类
    /// </summary>
    public class ResponseListModel
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 响应ID
        /// </summary>
        public int ResponseId { get; set; }
        /// <summary>
        /// 需求ID
        /// </summary>
        public int DemandId { get; set; }
        /// <summary>
        /// 响应时间
        /// </summary>
        public DateTime ResponseTime { get; set; }
        /// <summary>
        /// 约会时间
        /// </summary>
        public DateTime DatingTime { get; set; }
        /// <summary>
        /// 约会地址
        /// </summary>
        public string DatingAddress { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 头像圆图地址
        /// </summary>
        public string HeadImagePath { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}
