namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 退单返回Model
    /// </summary>
   public class ChargeBackOrderResponseModel
    {
        /// <summary>
        /// 状态
        /// </summary>
        public bool Statu { get; set; }
        /// <summary>
        /// 信息介绍
        /// </summary>
        public string Msg { get; set; }

    }
}
