/*
 * Wraps a single integer user ID.
 */
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 看客户端是否已经被客服认证
    /// </summary>
    public class UIDModel 
    {
        public int UID { get; set; }
    }
}
