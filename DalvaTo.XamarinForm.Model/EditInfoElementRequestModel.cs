using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 编辑信息类页面请求model
    /// </summary>
    public class EditInfoElementRequestModel 
    {
        /// <summary>
        ///生成的页面
        /// </summary>
        public EditElement EditElement { get; set; }
        /// <summary>
        ///填充的数据
        /// </summary>
        public string[] Values { get; set; }
    }

    /// <summary>
    /// 编辑信息返回model
    /// </summary>
    public class EditInfoElementResponseModel 
    {
        /// <summary>
        ///返回状态 True 成功 False 失败
        /// </summary>
        public bool Statu { get; set; }
        /// <summary>
        ///返回消息
        /// </summary>
        public string Msg { get; set; }

    }
}
