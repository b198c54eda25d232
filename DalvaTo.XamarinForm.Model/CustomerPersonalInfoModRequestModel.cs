using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 修改个人资料请求Model
    /// </summary>
    public class CustomerPersonalInfoModRequestModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public EnumDefine.Sex? Sex { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public int? Age { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 邮件
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }
        /// <summary>
        /// 胸围
        /// </summary>
        public int? Bust { get; set; }
        /// <summary>
        /// 屁屁
        /// </summary>
        public int? Hips { get; set; }
        /// <summary>
        /// 腰围
        /// </summary>
        public int? Waistline { get; set; }
        /// <summary>
        /// 身高
        /// </summary>
        public int? Height { get; set; }
        /// <summary>
        /// 体重
        /// </summary>
        public int? Weight { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Descripition { get; set; }
        /// <summary>
        /// 工作
        /// </summary>
        public string Job { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime Birthday { get; set; }
        /// <summary>
        /// 收入
        /// </summary>
        public string Income { get; set; }
        /// <summary>
        /// 爱好
        /// </summary>
        public string Hobbies { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string Style { get; set; }
        /// <summary>
        /// 情感类型
        /// </summary>
        public string Emotional { get; set; }

        /// <summary>
        /// Tag标签
        /// </summary>
        public string[] PersonalTags { get; set; }
        /// <summary>
        /// 技能
        /// </summary>
        public string[] Skills { get; set; }
    }
}
