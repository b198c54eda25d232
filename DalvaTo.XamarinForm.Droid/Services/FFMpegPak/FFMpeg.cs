/*
 * Runs the ffmpeg program as a child process and reads what it writes to standard error. GetInfo
 * runs "ffmpeg -i" on a clip and parses duration and frame size out of the printed text.
 * ProcessVideo builds an argument list from the output clip's settings, runs ffmpeg, forwards each
 * printed line to the progress callback and calls completed only on exit code 0. Both go through
 * Run, which sets tempFolder as the working directory, so relative paths resolve there.
 */
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using Android.Content;

namespace DalvaTo.XamarinForm.Droid.Services.FFMpegPak
{
    /// <summary>
    /// Runs the ffmpeg program as a process, in tempFolder: reads a clip's duration and size, and
    /// writes a re-encoded clip.
    /// </summary>
    public class FFMpeg
    {
        readonly Context context;
        readonly string tempFolder;

        public FFMpeg(Context context, string tempFolder)
        {
            this.context = context;
            this.tempFolder = tempFolder;
        }

        /// <summary>
        /// The clip's duration in seconds and its video size, from what "ffmpeg -i" prints.
        /// </summary>
        public Clip GetInfo(Clip clip)
        {
            // A new Clip gets only the path; fields not found in the output stay 0.
            var info = new Clip(clip.path);
            // Runs without an output file, so the exit code is discarded and only the printed
            // lines matter.
            var output = string.Join("\n", Run(new[] { "-hide_banner", "-i", clip.path }, null, out _));
            // Example: "Duration: 00:01:02.50" gives 0 * 3600 + 1 * 60 + 2.50 = 62.5 seconds.
            var duration = Regex.Match(output, @"Duration: (\d+):(\d+):(\d+(\.\d+)?)");
            if (duration.Success)
                info.duration = int.Parse(duration.Groups[1].Value) * 3600 + int.Parse(duration.Groups[2].Value) * 60
                    + double.Parse(duration.Groups[3].Value, CultureInfo.InvariantCulture);
            // The first WxH after ", " on the Video line, 2 to 5 digits per side; for "...,
            // yuv420p, 1280x720" width is 1280 and height 720. The dot does not match a newline,
            // so the match stays on one line.
            var size = Regex.Match(output, @"Video: .*?, (\d{2,5})x(\d{2,5})");
            if (size.Success)
            {
                info.width = int.Parse(size.Groups[1].Value);
                info.height = int.Parse(size.Groups[2].Value);
            }
            return info;
        }

        /// <summary>
        /// Re-encodes input into output with output's size, channels, bitrates and size limit.
        /// Progress gets each line ffmpeg prints; completed runs when ffmpeg finished well.
        /// </summary>
        public void ProcessVideo(Clip input, Clip output, bool enableExperimental, FFMpegCallbacks callbacks)
        {
            // -y overwrites an existing output file without asking.
            var args = new System.Collections.Generic.List<string> { "-y", "-hide_banner", "-i", input.path };
            if (enableExperimental) args.AddRange(new[] { "-strict", "experimental" });
            // The size is set only when both sides are positive; a single side would be ignored.
            if (output.width > 0 && output.height > 0) args.AddRange(new[] { "-s", output.width + "x" + output.height });
            if (output.audioChannels > 0) args.AddRange(new[] { "-ac", output.audioChannels.ToString() });
            // Bitrates are in kbit/s: 128 becomes "128k".
            if (output.audioBitrate > 0) args.AddRange(new[] { "-b:a", output.audioBitrate + "k" });
            if (output.videoBitrate > 0) args.AddRange(new[] { "-b:v", output.videoBitrate + "k" });
            // -fs takes bytes; 0 means no limit, so the option is left out.
            if (output.limitesize > 0) args.AddRange(new[] { "-fs", output.limitesize.ToString() });
            // The output path goes last, after every option that applies to it.
            args.Add(output.path);

            Run(args, line => callbacks?.Progress?.Execute(line), out var exitCode);
            // Completed runs only on exit code 0; on any other exit only the progress lines were
            // sent.
            if (exitCode == 0)
                callbacks?.Completed?.Execute(output);
        }

        System.Collections.Generic.List<string> Run(System.Collections.Generic.IEnumerable<string> args, System.Action<string> onLine, out int exitCode)
        {
            // "ffmpeg" is looked up by name; UseShellExecute must be false for the redirects to
            // work.
            var start = new ProcessStartInfo("ffmpeg")
            {
                WorkingDirectory = tempFolder,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                UseShellExecute = false,
            };
            // ArgumentList passes each argument whole, so paths with spaces need no quoting.
            foreach (var arg in args) start.ArgumentList.Add(arg);
            var lines = new System.Collections.Generic.List<string>();
            using (var process = Process.Start(start))
            {
                // Closing stdin keeps ffmpeg from waiting on input.
                process.StandardInput.Close();
                // Standard output is read asynchronously into an empty handler so its buffer
                // cannot fill and stall ffmpeg while standard error is read here.
                process.OutputDataReceived += (s, e) => { };
                process.BeginOutputReadLine();
                string line;
                // ffmpeg prints its info and progress on standard error; the loop ends when ffmpeg
                // closes it.
                while ((line = process.StandardError.ReadLine()) != null)
                {
                    lines.Add(line);
                    onLine?.Invoke(line);
                }
                process.WaitForExit();
                exitCode = process.ExitCode;
            }
            return lines;
        }
    }
}
