// Stand-in of android.media.AudioManager: the device's audio routing (mode, speakerphone).
namespace Android.Media
{
    public class AudioManager : Java.Lang.Object
    {
        internal static AudioManager Device { get; } = new AudioManager();

        public Mode Mode { get; set; }

        public bool SpeakerphoneOn { get; set; }
    }

    public enum Mode
    {
        Normal = 0,
        InCommunication = 3,
    }
}
