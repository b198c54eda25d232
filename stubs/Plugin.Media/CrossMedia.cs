// Stand-in for the Xam.Plugin.Media library (Plugin.Media), which no package registry serves here.
// Only the members the app calls. The device's camera and gallery are a folder named by the setting
// DALVATO_GALLERY: taking or picking a photo gives the newest image in it (*.jpg, *.jpeg, *.png),
// taking a video the newest video (*.mp4, *.3gp, *.mov), each copied to a new file in external storage,
// as the camera records one; none there gives null, as a cancelled pick.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation
    {
        private static readonly string[] ImageKinds = { ".jpg", ".jpeg", ".png" };
        private static readonly string[] VideoKinds = { ".mp4", ".3gp", ".mov" };

        private static string Gallery
        {
            get { return Environment.GetEnvironmentVariable("DALVATO_GALLERY"); }
        }

        /// <summary>The camera and gallery exist when the gallery folder does.</summary>
        public bool IsCameraAvailable
        {
            get { return !string.IsNullOrEmpty(Gallery) && Directory.Exists(Gallery); }
        }

        public bool IsTakePhotoSupported { get { return IsCameraAvailable; } }
        public bool IsPickPhotoSupported { get { return IsCameraAvailable; } }
        public bool IsTakeVideoSupported { get { return IsCameraAvailable; } }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            return Task.FromResult(Store(Newest(ImageKinds), "Pictures", options.Directory, options.Name));
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options)
        {
            return Task.FromResult(Store(Newest(ImageKinds), "Pictures", null, null));
        }

        public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options)
        {
            return Task.FromResult(Store(Newest(VideoKinds), "Movies", options.Directory, options.Name));
        }

        private FileInfo Newest(string[] kinds)
        {
            if (!IsCameraAvailable)
                return null;
            return new DirectoryInfo(Gallery).GetFiles()
                .Where(f => kinds.Contains(f.Extension.ToLowerInvariant()))
                .OrderByDescending(f => f.LastWriteTimeUtc)
                .FirstOrDefault();
        }

        /// <summary>
        /// A new file in external storage (DALVATO_EXTERNAL_DIR: Pictures or Movies, then the options' folder), a copy
        /// of the chosen one, as the camera records a new file each time; a name already taken gets a number (video_1.mp4).
        /// </summary>
        private static MediaFile Store(FileInfo chosen, string kind, string folder, string name)
        {
            if (chosen == null)
                return null;
            var external = Environment.GetEnvironmentVariable("DALVATO_EXTERNAL_DIR");
            if (string.IsNullOrEmpty(external))
                external = Path.Combine(Path.GetTempPath(), "DalvaTo.device", "external");
            folder = Path.Combine(external, kind, folder ?? "");
            Directory.CreateDirectory(folder);
            name = name ?? chosen.Name;
            var path = Path.Combine(folder, name);
            for (var i = 1; File.Exists(path); i++)
                path = Path.Combine(folder, Path.GetFileNameWithoutExtension(name) + "_" + i + Path.GetExtension(name));
            chosen.CopyTo(path);
            return new MediaFile(path);
        }
    }
}

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize { Small, Medium }

    public enum VideoQuality { Medium }

    public enum CameraDevice { Front }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public PhotoSize PhotoSize { get; set; }
        public bool AllowCropping { get; set; }
        public CameraDevice DefaultCamera { get; set; }
    }

    public class StoreVideoOptions : StoreCameraMediaOptions
    {
        public VideoQuality Quality { get; set; }
        public TimeSpan DesiredLength { get; set; }
    }

    public class PickMediaOptions
    {
        public int CompressionQuality { get; set; }
        public PhotoSize PhotoSize { get; set; }
    }

    /// <summary>A photo or video from the gallery.</summary>
    public class MediaFile : IDisposable
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            return File.OpenRead(Path);
        }

        public void Dispose()
        {
        }
    }
}
