using System;
using System.Collections.Generic;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 供客户端缓存参数的实体
    /// </summary>
    public class SysParaRequestModel
    {

        /// <summary>
        /// 客服端保存的参数类型集合
        /// </summary>

        public EnumDefine.SysParaType[] SysParaTypes { get; set; }
    }


    /// <summary>
    /// Weixinnet保存参数
    /// </summary>
    public class SysParaResponseModel
    {
        /// <summary>
        /// 类别
        /// </summary>
        public EnumDefine.SysParaType Type { get; set; }
        /// <summary>
        /// 当前类别下的参数集合
        /// </summary>
        public List<SysParaModel> Para { get; set; }


    }

    /// <summary>
    /// One parameter under a SysParaResponseModel type. Value is a string for every type, so
    /// callers convert it themselves. Unlike SysParaViewModel it has no ID or unit.
    /// </summary>
    public class SysParaModel
    {
        /// <summary>
        /// 参数值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

    }

    /// <summary>
    /// 系统参数，用于Host或公共资料界面的动态加载交互
    /// </summary>
    public class SysParaViewModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 参数类型
        /// </summary>
        public EnumDefine.SysParaType ParaType { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        public string ParaValue { get; set; }
        /// <summary>
        /// 参数说明

        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 参数单位
        /// </summary>
        public string Unit { get; set; }
    }



}
