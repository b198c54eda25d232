// Stand-in server: uploads of images and videos, kept in the store and served back at /files/{id}/{name}.
using System;
using System.IO;
using System.Linq;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        private AdjuctModel Keep(Call call, byte[] bytes, string name, FileType type)
        {
            if (bytes == null || bytes.Length == 0) throw new ApiException("文件为空", FaileType.参数为空);
            name = Path.GetFileName(string.IsNullOrEmpty(name) ? "file" : name);
            var file = new StoredFile { Id = _store.NextId(), OwnerId = call.User.Id, Name = name, Bytes = bytes, ContentType = ContentTypeOf(name) };
            _store.Files.Add(file);
            var url = call.BaseUrl + "/files/" + file.Id + "/" + Uri.EscapeDataString(name);
            return new AdjuctModel
            {
                ID = file.Id,
                Path = url,
                HttpPath = url,
                ThumbnailPath = url,
                CirlePath = url,
                FileSize = bytes.Length,
                FileType = type,
                AdjunctType = AdjunctType.用户资料,
                CreateTime = DateTime.Now,
                CreateUserID = call.User.Id,
                DataID = call.User.Id,
                // no reviewer here: what is uploaded counts as reviewed
                Status = FileStatus.已审核
            };
        }

        private static string ContentTypeOf(string name)
        {
            switch (Path.GetExtension(name).ToLowerInvariant())
            {
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".mp4": return "video/mp4";
                case ".3gp": return "video/3gpp";
                default: return "application/octet-stream";
            }
        }

        private void RemoveFile(Call call, string url)
        {
            var profile = call.User.Profile;
            profile.AdjuctS.RemoveAll(a => a.HttpPath == url);
            _store.Files.RemoveAll(f => f.OwnerId == call.User.Id && url != null && url.Contains("/files/" + f.Id + "/"));
        }

        private ImageUploadResponseModel PutImage(Call call, ImageUploadRequestModel r)
        {
            var adjunct = Keep(call, r.FileBytes, r.FileName, FileType.图片);
            var p = call.User.Profile;
            if (r.Type == UploadType.头像)
            {
                adjunct.IsHead = true;
                p.HeadPath = p.HeadThumbnailPath = p.HeadCirclePath = adjunct.HttpPath;
            }
            else p.AdjuctS.Add(adjunct);
            return new ImageUploadResponseModel { AdjuctModels = adjunct, UploadStatus = true };
        }

        [Api(ApiFunctionType.图片上传)]
        private ImageUploadResponseModel UploadImage(Call call)
        {
            return PutImage(call, call.Get<ImageUploadRequestModel>());
        }

        [Api(ApiFunctionType.图片更改)]
        private ImageUploadResponseModel UpdateImage(Call call)
        {
            var r = call.Get<ImageUploadRequestModel>();
            RemoveFile(call, r.OldHttpPath);
            return PutImage(call, r);
        }

        [Api(ApiFunctionType.图片删除)]
        private ImageUploadResponseModel DeleteImage(Call call)
        {
            var r = call.Get<ImageUploadRequestModel>();
            var found = call.User.Profile.AdjuctS.FirstOrDefault(a => a.HttpPath == r.OldHttpPath);
            RemoveFile(call, r.OldHttpPath);
            return new ImageUploadResponseModel { AdjuctModels = found, UploadStatus = found != null };
        }

        [Api(ApiFunctionType.视频上传, ApiFunctionType.视频更改)]
        private VideoUploadResponseModel UploadVideo(Call call)
        {
            var r = call.Get<VideoUploadRequestModel>();
            if (!string.IsNullOrEmpty(r.OldHttpPath)) RemoveFile(call, r.OldHttpPath);
            var adjunct = Keep(call, r.FileBytes, r.FileName, FileType.视频);
            call.User.Profile.VideoHttp = adjunct.HttpPath;
            call.User.Profile.VideoThumbnailHttp = adjunct.ThumbnailPath;
            return new VideoUploadResponseModel { AdjuctModels = adjunct, UploadStatus = true };
        }

        [Api(ApiFunctionType.视频删除)]
        private VideoUploadResponseModel DeleteVideo(Call call)
        {
            var r = call.Get<VideoUploadRequestModel>();
            var p = call.User.Profile;
            var had = p.VideoHttp != null && p.VideoHttp == (r.OldHttpPath ?? p.VideoHttp);
            if (had)
            {
                RemoveFile(call, p.VideoHttp);
                p.VideoHttp = p.VideoThumbnailHttp = null;
            }
            return new VideoUploadResponseModel { UploadStatus = had };
        }
    }
}
