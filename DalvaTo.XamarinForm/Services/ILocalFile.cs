namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// 百度推送的时候 图片保存本地  用的
    /// </summary>
    public interface ILocalFile
    {
        /// <summary>
        /// Deletes a local image file by path.
        /// </summary>
        void DeleteFile(string filepath);
    }
}
