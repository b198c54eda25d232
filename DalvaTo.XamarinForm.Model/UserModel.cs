/*
 * Defines a user-type record and its status enum, whose extra names alias the five base values.
 */
using System;
namespace DalvaTo.XamarinForm.Model
{
    public class UserTypeModel
    {
        /// <summary>
        /// 0则代表默认显示最新发布需求或响应的ID
        /// </summary>
        public UserTypeStatus Type { get; set; }

        /// <summary>
        /// 数据id
        /// </summary>
        public int dataID { get; set; }

        public int ResponseUserNumber { get; set; }
    }



    /// <summary>
    /// 用户状态（0代表，正常状态无需求无响应、1代表有需求但未满足，状态为发布中、2代表有需求且需求已满足、3代事例一有响应但未被选择 、4代表有响应且被选择）
    /// </summary>
    public enum UserTypeStatus {
        正常状态 = 0,
        有需求未选满 = 1,
        有需求已选满 = 2,
        有响应未被选择 = 3,
        有响应被选择 = 4,
        /// <summary>
        /// Each alias reuses a base value, so parsing 普通用户 gives 1, and ToString on a shared value
        /// may return any of its names.
        /// </summary>
        未登录 = 正常状态, POST = 有需求未选满, 普通用户 = 有需求未选满, INPROGRESS = 有需求已选满, 商家 = 有需求已选满,
        RESPONSE = 有响应未被选择, fridenShip = 有响应未被选择, 服务员 = 有响应未被选择,
        FREE = 有响应被选择, singer = 有响应被选择, 主唱 = 有响应被选择
    }
}
