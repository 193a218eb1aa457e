/*
 * Adapts an Android audio manager to the cross-platform audio interface. The manager is created
 * once per instance with the application context and automatic speakerphone mode. Start registers
 * this object as the callback, which only logs device changes; Stop and Dispose both stop the
 * manager.
 */
using WebRTC.Abstraction;
using WebRTC.Abstraction.Audio;
using Android.Util;
using System.Collections.Generic;
using Android.Media;

namespace WebRTC.Droid.Audio
{
    public class RTCAudioManager : IRTCAudioManager, AppRTCAudioManager.ICallback
    {
        private readonly AppRTCAudioManager manager = AppRTCAudioManager.Create(Android.App.Application.Context, AppRTCAudioManager.SpeakerPhone.Auto);

        /// <summary>
        /// Reading maps any selected device other than NONE to Speaker. Writing maps Speaker to
        /// SPEAKER_PHONE and every other value to NONE.
        /// </summary>
        public AudioDevice CurrentDevice { get => ToRTC(manager.GetSelectedAudioDevice()); set => manager.SelectAudioDevice(ToNative(value)); }

        public object NativeObject => manager;

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Called by the manager once Start has registered this object; the set of available
        /// devices is not used.
        /// </summary>
        public void OnAudioDeviceChanged(AppRTCAudioManager.AudioDevice selectedAudioDevice, HashSet<AppRTCAudioManager.AudioDevice> availableAudioDevices)
        {
            Log.Info(nameof(RTCAudioManager), "Audio changed:{0}", selectedAudioDevice);
        }

        public void Start()
        {
            manager.Start(this);
        }

        public void Stop()
        {
            manager.Stop();
        }

        private AppRTCAudioManager.AudioDevice ToNative(AudioDevice device)
        {
            if (device == AudioDevice.Speaker)
                return AppRTCAudioManager.AudioDevice.SPEAKER_PHONE;

            return AppRTCAudioManager.AudioDevice.NONE;
        }

        private AudioDevice ToRTC(AppRTCAudioManager.AudioDevice device)
        {
            if (device != AppRTCAudioManager.AudioDevice.NONE)
                return AudioDevice.Speaker;

            return AudioDevice.None;
        }
    }
}
