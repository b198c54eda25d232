/*
 * Declares a generic method converting type T into an EnumModel collection; T carries no
 * constraint.
 */
using DalvaTo.XamarinForm.Model;
using System.Collections;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{
    public interface IEnumToModel
    {
        /// <summary>
        /// 将枚举类型转换成为EnumModel类型
        /// </summary>
        /// <returns></returns>
        ICollection<EnumModel> EnumToModelList<T>();
    }
}
