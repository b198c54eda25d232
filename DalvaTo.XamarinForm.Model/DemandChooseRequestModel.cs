using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 响应列表请求
    /// </summary>
    public class DemandChooseModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int demandID { get; set; }
        /// <summary>
        /// 分页
        /// </summary>
        public PageModel Page { get; set; }

    }

    /// <summary>
    /// 响应列表返回类
    /// </summary>
    public class DemandChooseReturnModel
    {
        /// <summary>
        /// 相应ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 响应者昵称
        /// </summary>
        public string nickName { get; set; }
        /// <summary>
        /// 响应者年龄
        /// </summary>
        public int? age { get; set; }
        /// <summary>
        /// 响应者性别
        /// </summary>
        public Sex? sex { get; set; }
        /// <summary>
        /// 响应者地址
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// 响应者id
        /// </summary>
        public int userID { get; set; }
        /// <summary>
        /// 原图
        /// </summary>
        public string headThumbnailPath { get; set; }
        /// <summary>
        /// 圆图
        /// </summary>
        public string headCirclePath { get; set; }
        /// <summary>
        /// 会员等级  0-普通会员 1-高级会员 2-平台推荐用户
        /// </summary>
        public int level { get; set; }
    }

}
