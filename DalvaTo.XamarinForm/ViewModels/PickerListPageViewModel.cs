/*
 * Builds the option list for a picker that edits one customer element. GetData loads the
 * demand-condition system parameters and fills a string array according to obj.EditElement. For
 * two of the parameter groups it drops entries tied to obj.NoSex. Height and weight take generated
 * number ranges instead of parameter values. Each string then becomes a PickerModel with a display
 * text, and the entry equal to the current value is marked as selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.AppEnumDefine;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Newtonsoft.Json;

namespace DalvaTo.XamarinForm.ViewModels
{
    public class PickerListPageViewModel : ListViewModelBase<PickerModel, PickerRequestModel>
    {
        protected override List<PickerModel> GetData(PickerRequestModel obj)
        {
            var sysParaModels = DependencyService.Get<ISysParaService>().GetSysparaForDemandCondition(GetSysParaType.DemandCondition);
            // If EditElement matches none of the branches below, datas stays empty and the method
            // returns an empty list.
            string[] datas = new string[] { };
            if (obj.EditElement == EditElement.Hunxing)
            {
                // An entry is dropped when its Remark, parsed as an int, equals obj.NoSex;
                // int.Parse throws if a Remark is not a number.
                datas = sysParaModels.Find(o => o.Type == SysParaType.Hunxing).Para.Where(o => !(int.Parse(o.Remark) == (int)obj.NoSex)).Select(o => o.Value).ToArray();
            }
            if (obj.EditElement == EditElement.Tuoyuan)
            {
                datas = sysParaModels.Find(o => o.Type == SysParaType.Tuoyuan).Para.Select(o => o.Value).ToArray();
            }
            if (obj.EditElement == EditElement.Zhiye)
            {
                datas = sysParaModels.Find(o => o.Type == SysParaType.Zhiye).Para.Where(o => !(int.Parse(o.Remark) == (int)obj.NoSex)).Select(o => o.Value).ToArray();
            }
            if (obj.EditElement == EditElement.Shouru)
            {
                datas = sysParaModels.Find(o => o.Type == SysParaType.Shouru).Para.Select(o => o.Value).ToArray();
            }
            if (obj.EditElement == EditElement.Height)
            {
                List<string> temp=new List<string>();
                // Gives 145 through 220 inclusive, 76 values stored as bare numbers; the unit is
                // added later to ShowValue only.
                for (int i = 145; i <= 220; i++)
                {
                    temp.Add(i+"");
                }
                datas = temp.ToArray();
            }
            if (obj.EditElement == EditElement.Weight)
            {
                List<string> temp = new List<string>();
                // Gives 35 through 100 inclusive, 66 values.
                for (int i = 35; i <= 100; i++)
                {
                    temp.Add(i + "");
                }
                datas = temp.ToArray();
            }
            List<PickerModel> res = new List<PickerModel>();
            for (int i = 0; i < datas.Length; i++)
            {
                string showValue = "";
                if (obj.EditElement == EditElement.Height)
                {
                    showValue = datas[i]+"cm";
                }
                else if (obj.EditElement == EditElement.Weight)
                {
                    showValue = datas[i] + "kg";
                }
                else
                {
                    showValue= datas[i];
                }
                // ID is the position in datas. IsSelect compares the raw value, so obj.Value must
                // hold at least one element. For example, "170" matches a current value of "170",
                // not "170cm".
                res.Add(new PickerModel()
                {
                    ID = i,
                    Value = datas[i],
                    ShowValue = showValue,
                    IsSelect = datas[i] == obj.Value[0]
                });
            }
            return res;
        }
    }
}
