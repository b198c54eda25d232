namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 推送通知使用
    /// </summary>
    public class ApiTypeDataModel
    {
        /// <summary>
        /// api方法类
        /// </summary>
        public EnumDefine.ApiFunctionType ApiType { get; set; }
        /// <summary>
        /// 关联的数据ID
        /// </summary>
        public int DataId { get; set; }


        public ApiTypeDataModel()
        {
            

            // DataId starts at 1, not 0, so a push built without setting it still carries 1.
            DataId = 1;
        }

    }
}
