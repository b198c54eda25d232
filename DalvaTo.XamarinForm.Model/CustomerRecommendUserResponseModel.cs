using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 姐姐主界面显示Model
    /// </summary>
    public class CustomerRecommendUserResponseModel
    {

        /// <summary>
        /// 姐姐ID
        /// </summary>
        public int ID
        {
            // The sister user's id, the one used when publishing a recommendation.
            get;
            set;
        }

        /// <summary>
        /// 昵称
        /// </summary>
        public String NickName
        {
            get;
            set;
        }

        /// <summary>
        /// 头像
        /// </summary>
        public String HeadImg
        {
            get;
            set;
        }
        /// <summary>
        /// 圆角头像地址
        /// </summary>
        public String HeadCircleImg
        {
            get;
            set;
        }
        /// <summary>
        /// 年纪
        /// </summary>
        public Nullable<int>  Age
        {
            // Nullable, so a profile without an age sends null, not 0.
            get;
            set;
        }
        /// <summary>
        /// 性别
        /// </summary>
        public EnumDefine.Sex? sex
        {
            // Nullable sex; null when it is not filled in.
            get;
            set;
        }
        /// <summary>
        /// 工作
        /// </summary>
        public String job
        {
            get;
            set;
        }
        /// <summary>
        /// 喜欢的小哥哥类型
        /// </summary>
        public String style
        {
            get;
            set;
        }
        /// <summary>
        /// 身高
        /// </summary>
        public String height
        {
            get;
            set;
        }
        /// <summary>
        /// 是否处于繁忙活动状态
        /// </summary>
        public bool ISBusy
        {
            // A busy flag sent as given; this model does not derive it from any other field.
            get;
            set;
        }

        /// <summary>
        /// 距离
        /// </summary>
        public double Distance
        {
            // A double sent as given; its unit and how it is computed are not set here.
            get;
            set;
        }

        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude
        {
            get;
            set;
        }
        
        /// <summary>
        /// 纬度
        /// </summary>
        public double  Latitude
        {
            get;
            set;
        }

        /// <summary>
        /// 地址
        /// </summary>
        public String Address
        {
            get;
            set;
        }

        /// <summary>
        /// 推荐价格
        /// </summary>
        public Nullable<decimal> RecommendPrice
        {
            // Nullable price; null stands apart from 0, unlike CustomerApplyRecommendedModel,
            // where 0 means not set.
            get;
            set;
        }
        /// <summary>
        /// 地区ID
        /// </summary>
        public  int AreaID
        {
            get;
            set;
        }

        /// <summary>
        /// 姐姐响应需求数量4
        /// 最近成功匹配人数4
        /// 预约成功次数0
        /// </summary>
        public  RatingShowModel RatingShowModel
        {
            // Sent as given; this model does not derive it from the order or matching counts in
            // the comment above.
            get;
            set;
        }
        /// <summary>
        /// 订单评价Model
        /// </summary>
        public OrderBackInfo OrderBackInfo
        {
            // May be null for users with no evaluations; check before reading GoodRate.
            get;
            set;
        }
    }

#if REPEATED_MODEL // RatingShowModel and OrderBackInfo are built from RatingShowModel.cs and Ratio.cs; these repeats stay out of the build
    /// <summary>
    /// 显示redio圈圈点
    /// </summary>
    public class RatingShowModel
    {
        /// <summary>
        /// Redio对应类型
        /// </summary>
        public int RatingNumber
        {
            // An int sent as given; this model does not define its range.
            get;
            set;
        }

        /// <summary>
        /// 显示的消息
        /// </summary>
        public String Message
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 订单评价信息
    /// </summary>
    public class  OrderBackInfo
    {
        /// <summary>
        /// 评价类型
        /// </summary>
        public EnumDefine.EvaluationType EvaluationType
        {
            get;
            set;
        }

        /// <summary>
        /// 好评率
        /// </summary>
        public decimal GoodRate
        {
            // A decimal sent as given; its scale, fraction or percent, is not fixed here.
            get;
            set;
        }

        /// <summary>
        /// 评价数量
        /// </summary>
        public int EvaluationNumber
        {
            get;
            set;
        }
        /// <summary>
        /// 收到好评后才显示的字样
        /// </summary>
        public String GoodRateWords
        {
            // Text to show for good ratings; can be empty when none are shown.
            get;
            set;
        }
    }

   
#endif
}
