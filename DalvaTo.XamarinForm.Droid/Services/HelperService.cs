/*
 * Android side of the shared helper interface: status bar colour, dialer, toasts, a progress HUD,
 * vibration, process exit and an in-app APK update. Most calls reach the current activity through
 * the static MainActivity.context and MainActivity.window, so MainActivity must have set those
 * first. The update flow runs in a fixed order. CheckTheUpdateVersions compares versions and shows
 * a dialog, and its positive button starts a Java thread running DownFile. DownFile writes the
 * APK, then sends the file to a Handler that opens the package installer.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using AndroidHUD;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Org.Apache.Http.Client;
using System;
using System.IO;
using Xamarin.Forms;
using Environment = Android.OS.Environment;
using Intent = Android.Content.Intent;
using Process = Android.OS.Process;
using URL = Java.Net.URL;
using Uri = Android.Net.Uri;

namespace DalvaTo.XamarinForm.Droid.Services
{
    public class HelperService : IHelperService
    {
        public void SetAndroidBar(string color)
        {
            // Status bar colouring exists from API 21 onward, so older versions skip the call;
            // ParseColor throws on a string it cannot parse, such as one missing the leading #.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                MainActivity.window.SetStatusBarColor(Android.Graphics.Color.ParseColor(color)); ;
            }
        }

        //跳转打电话界面
        public void dialPhone(string phone)
        {
            // ActionDial opens the dialer with the number filled in but does not place the call;
            // NewTask is set because the start goes through a stored context rather than an
            // activity call.
            Intent intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + phone));
            intent.SetFlags(Android.Content.ActivityFlags.NewTask);
            MainActivity.context.StartActivity(intent);
        }

        public void ShowMessage(string message)
        {
            // Marshalled to the UI thread so the toast can also be requested from background
            // threads, such as DownFile's download thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long).Show();
            });
        }

        public void Exit()
        {
            // Kills the app's own process outright, so no activity lifecycle callbacks run.
            Process.KillProcess(Process.MyPid());
        }

        public void ShowHUD(string message)
        {
            // Skipped when no activity context has been stored, since the HUD is attached to one.
            if (MainActivity.context != null)
            {
                AndHUD.Shared.Show(MainActivity.context, message, -1, MaskType.Clear);
            }
        }

        public void HideHUD()
        {
            if (MainActivity.context != null)
            {
                AndHUD.Shared.Dismiss(MainActivity.context);
            }
        }

        /// <summary>
        /// 网络状态提示信息
        /// </summary>
        /// <param name="IsConnect"></param>
        public void IsConnectMsg(bool IsConnect)
        {
            if (!IsConnect)
            {
                Toast.MakeText(Android.App.Application.Context, "网络未连接，请检查你的网络设置", ToastLength.Long).Show();
            }
        }

        #region-- 震动模式 --

        public void Vibrate()
        {
            // Default single buzz of 500 ms.
            Vibrate(500);
        }

        //震动模式（单次震动指定时长-milliseconds）
        private void Vibrate(long milliseconds)
        {
            var vibrator = (Vibrator)MainActivity.context.GetSystemService("vibrator");
            vibrator.Vibrate(milliseconds);
        }

        // isRepeat 是否重复震动（true|false）
        private void Vibrate(long[] pattern, bool isRepeat)
        {
            var vibrator = (Vibrator)MainActivity.context.GetSystemService("vibrator");
            // Repeat index 1 makes the pattern loop from its second element until cancelled, while
            // -1 plays it once.
            vibrator.Vibrate(pattern, isRepeat ? 1 : -1);
        }

        #endregion

        #region-- WebView --
        /// <summary>
        /// 检查版本更新
        /// </summary>
        private ProgressDialog m_progressDlg;
        private Handler m_mainHandler;
        public void CheckTheUpdateVersions(VersionUpdataModel version)
        {
            if (version == null) return;
            // Nothing happens unless the server version is strictly higher. For example, with
            // App.Versions "1.2" and VersionNum 1.3 the dialog opens, but with 1.2 it returns;
            // decimal.Parse throws if App.Versions is not a plain number.
            if (decimal.Parse(App.Versions) >= version.VersionNum) return;

            // The progress dialog is built here but only shown once the user taps the update
            // button.
            m_progressDlg = new ProgressDialog(MainActivity.context);
            m_progressDlg.SetProgressStyle(ProgressDialogStyle.Horizontal);
            m_progressDlg.Indeterminate = false;

            // This handler binds to the thread running CheckTheUpdateVersions, so DownFile on the
            // worker thread can hand it the saved file and the install intent starts there. The
            // APK MIME type routes the file to the package installer.
            m_mainHandler = new Handler(msg =>
            {
                var file = msg.Obj as Java.IO.File;
                Intent intent = new Intent();
                intent.AddFlags(Android.Content.ActivityFlags.NewTask);
                intent.SetAction(Intent.ActionView);
                intent.SetDataAndType(Uri.FromFile(file), "application/vnd.android.package-archive");
                MainActivity.context.StartActivity(intent);
            });

            var url = version.AndroidWebPath;

            // SetCancelable follows IsConstraint. For a mandatory update, back presses and outside
            // taps cannot dismiss the dialog, leaving only the update button.
            new AlertDialog.Builder(MainActivity.context)
             .SetTitle("约唱吧更新")
             .SetPositiveButton("更新", (sendeer, e) =>
             {
                 m_progressDlg.Show();
                 m_progressDlg.SetTitle("正在下载");
                 m_progressDlg.SetMessage("请稍候...");
                 m_progressDlg.SetCancelable(false);
                 // The download runs on a separate Java thread so network I/O stays off the UI
                 // thread.
                 new Java.Lang.Thread(new Java.Lang.Runnable(() =>
                 {
                     DownFile(url, version);
                 })).Start();
             })
             .SetCancelable(!version.IsConstraint)
             .Show();
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="version"></param>
        private void DownFile(string url, VersionUpdataModel version)
        {
            Java.Net.HttpURLConnection httpConnection = null;
            // The connection is opened before the try block, so an exception here leaves DownFile
            // directly instead of reaching the failure toasts below.
            httpConnection = (Java.Net.HttpURLConnection)new Java.Net.URL(url)
                .OpenConnection();
            Java.IO.FileOutputStream fos = null;
            try
            {
                httpConnection.Connect();
                // The expected size in bytes comes from the version record, not the response
                // headers. The bar counts whole megabytes, so 25,600,000 bytes give Max 24.
                var length = version.AndroidSize;
                if (httpConnection.ResponseCode == Java.Net.HttpStatus.Ok)
                {
                    Java.IO.InputStream isal = new Java.IO.BufferedInputStream(httpConnection.InputStream);
                    m_progressDlg.Max = (int)(length / 1024 / 1024);

                    Java.IO.File file = new Java.IO.File(
                    Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "/ycb/apkUpdate");
                    if (!file.Exists())
                    {
                        file.Mkdirs();
                    }
                    Java.IO.File file2save = new Java.IO.File(file, "/约唱吧v"+ version.VersionNum + ".apk");

                    fos = new Java.IO.FileOutputStream(file2save);
                    if (isal != null)
                    {
                        // 1 MB read buffer; each Read may return less, and only the bytes actually
                        // read are written.
                        var buff = new byte[1024 * 1024];
                        int count = -1;
                        var process = 0;
                        while ((count = isal.Read(buff)) != -1)
                        {
                            fos.Write(buff, 0, count);
                            process = process + count;

                            // Progress updates only when a size is known, and it rounds down to
                            // whole megabytes. For example, after 3,500,000 bytes the bar shows 3.
                            if (length > 0)
                            {
                                m_progressDlg.Progress = process / 1024 / 1024;
                            }
                        }
                        fos.Flush();
                    }

                    if (fos != null)
                    {
                        fos.Close();
                    }
                    m_progressDlg.Dismiss();
                    // Hands the finished file to the handler created in CheckTheUpdateVersions,
                    // which opens the installer.
                    m_mainHandler.SendMessage(new Android.OS.Message { Obj = file2save });
                }
                else
                {
                    ShowMessage("下载失败");
                }
            }
            catch (Org.Apache.Http.Client.ClientProtocolException e)
            {
                e.PrintStackTrace();
                ShowMessage("下载失败");
            }
            catch (Java.IO.IOException e)
            {
                e.PrintStackTrace();
                ShowMessage("下载失败");
            }
            finally
            {
                // Dismissed again here so the dialog also closes on the failure paths.
                m_progressDlg.Dismiss();
            }
        }
        #endregion
    }
}
