using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// Contract for adding, replacing and deleting profile images and videos.
    /// </summary>
    public interface IFileUploadService
    {
        /// <summary>
        /// 从个人主页上传图片
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        ImageUploadResponseModel CustomerUploadImage(ImageUploadRequestModel model);

        /// <summary>
        /// 从个人主页上传视频
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        VideoUploadResponseModel CustomerUploadVideo(VideoUploadRequestModel model);

        /// <summary>
        /// 从个人主页修改图片
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        ImageUploadResponseModel CustomerUpdateImage(ImageUploadRequestModel model);

        /// <summary>
        /// 从个人主页删除图片
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        ImageUploadResponseModel CustomerDeleteImage(ImageUploadRequestModel model);

        /// <summary>
        /// 从个人主页修改视频
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        VideoUploadResponseModel CustomerUpdateVideo(VideoUploadRequestModel model);

        /// <summary>
        /// 从个人主页删除视频
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        VideoUploadResponseModel CustomerDeleteVideo(VideoUploadRequestModel model);
    }
}
