namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// The pay SDK's answer; ResultStatus "9000" means paid.
    /// </summary>
    public class AlipayResult
    {
        public string ResultStatus { get; set; }
        public string Result { get; set; }
        public string Memo { get; set; }
    }
}
