/*
 * Platform audio contract: record into a byte array, play audio from a given source, and report
 * the end of playback through PlayOver.
 */
using DalvaTo.XamarinForm.ViewModels;
using System;
using System.Threading.Tasks;

namespace DalvaTo.XamarinForm.Services
{
    public interface IAudioService
    {
        void StartRecord();

        byte[] StopRecord();

        Task PlayAudio(AppEnum.AudioType audio, object audiosource, AppEnum.LocalAudioType localAudio, int durationTime);

        event EventHandler<bool> PlayOver;

        object sender { get; set; }

    }
}
