/*
 * Defines the app's GetSysParaType enum, whose three named values run from 0 to 2.
 */
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// app客户端枚举类型定义
    /// </summary>
    public class AppEnumDefine
    {
                //app特定的枚举写在这

        /// <summary>
        /// 获取App的参数数据
        /// </summary>
        public enum GetSysParaType
        {
            个人资料参数,
            需求条件参数,
            扣费金额比例,
            /// <summary>
            /// These names only alias existing values: None is 0, while DemandCondition and GetSex
            /// are both 1.
            /// </summary>
            None = 个人资料参数, DemandCondition = 需求条件参数, GetSex = 需求条件参数
        }

    }
}
