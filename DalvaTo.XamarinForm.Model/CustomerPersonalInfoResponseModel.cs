using System;
using System.Collections.Generic;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 当前用户信息返回类
    /// </summary>
    public class CustomerPersonalInfoResponseModel
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 最后访问时间
        /// </summary>
        public DateTime? LastTime { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Sex Sex { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public int? Age { get; set; }
        /// <summary>
        /// 会员等级
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 二维码地址
        /// </summary>
        public string QRCodePath { get; set; }
        /// <summary>
        /// 头像原图地址
        /// </summary>
        public string HeadPath { get; set; }
        /// <summary>
        /// 头像缩略图地址
        /// </summary>
        public string HeadThumbnailPath { get; set; }
        /// <summary>
        /// 圆头像图片地址
        /// </summary>
        public string HeadCirclePath { get; set; }
        /// <summary>
        /// 住址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 是否VIP
        /// </summary>
        public bool IsVip { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }
        /// <summary>
        /// 是否在线
        /// </summary>
        public bool IsOnline { get; set; }
        /// <summary>
        /// 胸
        /// </summary>
        public int? Bust { get; set; }
        /// <summary>
        /// 臀
        /// </summary>
        public int? Hips { get; set; }
        /// <summary>
        /// 腰
        /// </summary>
        public int? Waistline { get; set; }
        /// <summary>
        /// 是否开启了服务
        /// </summary>
        public bool IsService { get; set; }
        /// <summary>
        /// 是否是高级组会员
        /// </summary>
        public bool IsSeniorMember { get; set; }
        /// <summary>
        /// 身高
        /// </summary>
        public int? Height { get; set; }
        /// <summary>
        /// 个人基础信息
        /// </summary>
        public List<CustomerUserExtInfo> ExtInfos { get; set; }
        /// <summary>
        /// 个人照片
        /// </summary>
        public List<AdjuctModel> AdjuctS { get; set; }
        /// <summary>
        /// 个人风格标签
        /// </summary>
        public string[] PersonalTags { get; set; }
        /// <summary>
        /// 职业
        /// </summary>
        public string Job { get; set; }
        /// <summary>
        /// 风格
        /// </summary>
        public string Style { get; set; }
        /// <summary>
        ///感情状况
        /// </summary>
        public string Emotional { get; set; }
        /// <summary>
        /// 收入
        /// </summary>
        public string Income { get; set; }
        /// <summary>
        /// 技能
        /// </summary>
        public string Skills { get; set; }
        /// <summary>
        /// 体重
        /// </summary>
        public int? Weight { get; set; }
        /// <summary>
        /// 个性签名
        /// </summary>
        public string Descripition { get; set; }
        /// <summary>
        /// 兴趣爱好
        /// </summary>
        public string[] Hobbies { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime? Birthday { get; set; }
        /// <summary>
        /// 视频的URL地址
        /// </summary>
        public string VideoHttp { get; set; }
        /// <summary>
        /// 视频预览图地址
        /// </summary>
        public string VideoThumbnailHttp { get; set; }
        /// <summary>
        /// 个人信息是否审核通过
        /// </summary>
        public bool DataIsCheck { get; set; }
        /// <summary>
        /// 视频是否审核通过
        /// </summary>
        public bool VideoIsCheck { get; set; }
        /// <summary>
        /// 新昵称
        /// </summary>
        public string NickName_New { get; set; }
        /// <summary>
        /// 新个性签名
        /// </summary>
        public string Descripition_New { get; set; }
        /// <summary>
        /// 新地址
        /// </summary>
        public string Address_New { get; set; }
        /// <summary>
        /// 新兴趣爱好
        /// </summary>
        public string Hobbies_New { get; set; }
        /// <summary>
        /// 修改的个人信息是否已入审核表
        /// </summary>
        public bool DataChangeIsCheked { get; set; }

        /// <summary>
        /// 平均分
        /// </summary>
        public double? Grade_AVG { get; set; }
        /// <summary>
        /// 评论人数
        /// </summary>
        public int PersonNumber { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        public string[] RatingTags { get; set; }
        /// <summary>
        /// 当前用户seesionID
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 当前用户商户信息
        /// </summary>
        public BusinessAgentInfoModel BusinessAgentInfo { get; set; }
        /// <summary>
        /// 地区ID
        /// </summary>
        public int AreaID { get; set; }
        /// <summary>
        /// 代理商ID
        /// </summary>
        public int? AgentID { get; set; }
        /// <summary>
        /// 当前用户背景图
        /// </summary>
        public string BgImage { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal? Price { get; set; }
    }

    /// <summary>
    /// 用户拓展信息
    /// </summary>
    public class CustomerUserExtInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public CustomerUsrExtType ExtType { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }


        /// <summary>
        /// ID of the system option this entry was picked from; Value holds its text.
        /// </summary>
        public int SysParaId { get; set; }

    }

}
