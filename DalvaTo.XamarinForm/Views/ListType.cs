namespace DalvaTo.XamarinForm.Views
{
    /// <summary>
    /// The list shown on the main page.
    /// </summary>
    public enum ListType
    {
        付费约,
        友情约,
        歌手榜,
        商家
    }
}
