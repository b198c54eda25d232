using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    /// <summary>
    /// An enum's members as name/value rows, in declaration order. A value declared twice (an
    /// alias name) is listed once, under its first name.
    /// </summary>
    public class EnumToModel : IEnumToModel
    {
        public ICollection<EnumModel> EnumToModelList<T>()
        {
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(f => new EnumModel { Name = f.Name, Value = System.Convert.ToInt32(f.GetValue(null)) })
                .GroupBy(o => o.Value)
                .Select(g => g.First())
                .ToList();
        }
    }
}
