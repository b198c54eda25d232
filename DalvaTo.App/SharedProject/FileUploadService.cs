/*
 * Sends requests to the server to upload, update and delete a customer's images and videos. Every
 * method forwards its request model to the one BaseService created in the constructor. All image
 * calls use ImageUploadRequestModel and ImageUploadResponseModel, and all video calls use the
 * matching video models, so only the API function type tells the operations apart. Any failure is
 * rethrown as a plain Exception that carries the original message.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;

namespace DalvaTo.App.SharedProject
{
    public class FileUploadService : IFileUploadService
    {
        BaseService _baseService;
        public FileUploadService()
        {
            _baseService = new BaseService();
        }

        public ImageUploadResponseModel CustomerUploadImage(ImageUploadRequestModel model)
        {
            try
            {
                return _baseService.RequestAndResponse<ImageUploadRequestModel, ImageUploadResponseModel>(model, ApiFunctionType.CustomerUploadImage);
            }
            catch (Exception ex)
            {
                // Only the message survives here; the new exception carries neither the original
                // type nor its stack trace.
                throw new Exception(ex.Message);
            }
        }

        public ImageUploadResponseModel CustomerUpdateImage(ImageUploadRequestModel model)
        {
            try
            {
                // This call uses the same models as the upload, and the UpdateAppImg function type
                // alone makes it an update.
                return _baseService.RequestAndResponse<ImageUploadRequestModel, ImageUploadResponseModel>(model, ApiFunctionType.UpdateAppImg);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public ImageUploadResponseModel CustomerDeleteImage(ImageUploadRequestModel model)
        {
            try
            {
                // Deletion also takes the full ImageUploadRequestModel and returns an
                // ImageUploadResponseModel. It is sent under DeleteAppImg.
                return _baseService.RequestAndResponse<ImageUploadRequestModel, ImageUploadResponseModel>(model, ApiFunctionType.DeleteAppImg);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public VideoUploadResponseModel CustomerUploadVideo(VideoUploadRequestModel model)
        {
            try
            {
                // Video calls mirror the image calls, using VideoUploadRequestModel and
                // VideoUploadResponseModel.
                return _baseService.RequestAndResponse<VideoUploadRequestModel, VideoUploadResponseModel>(model, ApiFunctionType.CustomerUploadVideo);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        public VideoUploadResponseModel CustomerUpdateVideo(VideoUploadRequestModel model)
        {
            try
            {
                // This call is sent under UpdateAppVedio, with the same request and response types
                // as the video upload.
                return _baseService.RequestAndResponse<VideoUploadRequestModel, VideoUploadResponseModel>(model, ApiFunctionType.UpdateAppVedio);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public VideoUploadResponseModel CustomerDeleteVideo(VideoUploadRequestModel model)
        {
            try
            {
                // This call is sent under DeleteAppVedio, with the same video models.
                return _baseService.RequestAndResponse<VideoUploadRequestModel, VideoUploadResponseModel>(model, ApiFunctionType.DeleteAppVedio);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

    }
}
