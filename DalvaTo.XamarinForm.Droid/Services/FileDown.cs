/*
 * Saves an image fetched by URL into a folder on external storage and asks the media scanner to
 * index it. downloadBitmap gets the bytes from LocalService and wraps them in a Java input stream.
 * It copies them in 1 KB chunks to a new GUID-named .png, then broadcasts the scan intent and
 * shows a toast with the saved path. A Java I/O error shows a failure toast instead, and the
 * return value reports whether the copy finished.
 */
using DalvaTo.App.SharedProject;
using DalvaTo.XamarinForm.Services;
using Java.IO;
using System;
using System.IO;

namespace DalvaTo.XamarinForm.Droid.Services
{
    public class FileDown : IFileDown
    {
        /// <summary>
        /// Copies the stream into an array sized by its Length, then rewinds to position 0 so the
        /// caller can read it again; this needs a seekable stream.
        /// </summary>
        private byte[] StreamToBytes(Stream stream)
        {
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            return bytes;
        }

        /// <summary>
        /// Wraps the byte array in a Java ByteArrayInputStream so the copy loop can use Java stream
        /// reads.
        /// </summary>
        private Java.IO.InputStream byteTOInputStream(byte[] ins)
        {
            Java.IO.InputStream byInput = new Java.IO.ByteArrayInputStream(ins);
            return byInput;
        }

        public bool downloadBitmap(string urlString)
        {
            var h = new HelperService();
            Java.IO.InputStream input = null;
            Java.IO.FileOutputStream output = null;
            var isSucceed = false;
            Java.IO.File file = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "/ycb");
            try
            {
                var service = new LocalService();
                var bytes = service.GetUrlImagesource(urlString);
                input = byteTOInputStream(bytes);

                if (!file.Exists())
                {
                    file.Mkdirs();
                }
                // A new GUID per call gives each save its own name, so the delete-before-create
                // step only matters if a file with that name already exists.
                Java.IO.File file2save = new Java.IO.File(file, "/" + Guid.NewGuid().ToString() + ".png");
                if (file2save.Exists())
                {
                    file2save.Delete();
                }
                file2save.CreateNewFile();

                output = new Java.IO.FileOutputStream(file2save);

                int length;
                byte[] buffer = new byte[1024];

                // Read returns -1 at end of stream, and each pass writes only the count actually
                // read. For example, 2500 bytes go out as 1024, 1024 and 452.
                while ((length = input.Read(buffer)) != -1)
                {
                    output.Write(buffer, 0, length);
                }
                output.Flush();

                isSucceed = true;
                //把文件插入系统图库
                Android.Content.Intent intent = new Android.Content.Intent("android.intent.action.MEDIA_SCANNER_SCAN_FILE");
                Android.Net.Uri fcUri = Android.Net.Uri.FromFile(file2save);
                intent.SetData(fcUri);
                MainActivity.context.SendBroadcast(intent);
                h.ShowMessage("二维码保存路径" + file2save.Path);
            }
            catch (Java.IO.IOException e)
            {

                h.ShowMessage("保存失败");
            }
            finally
            {
                // Both streams are closed here whether or not the copy succeeded; a failure while
                // closing only shows a toast and leaves the returned result unchanged.
                try
                {
                    if (output != null)
                    {
                        output.Close();
                    }
                    if (input != null)
                    {
                        input.Close();
                    }
                }
                catch (Java.IO.IOException e)
                {

                    h.ShowMessage("保存失败");
                }
            }
            return isSucceed;
        }
    }
}
