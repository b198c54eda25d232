/*
 * Wraps a single boolean result; other models inherit it and add fields.
 */
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 布尔返回
    /// </summary>
    public class BoolResultModel
    {
        public bool Result { get; set; }
    }

}
