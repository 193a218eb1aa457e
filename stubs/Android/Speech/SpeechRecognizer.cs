// Stand-in of android.speech.SpeechRecognizer: the code imports this namespace but calls nothing in it.
namespace Android.Speech
{
    public sealed class SpeechRecognizer
    {
    }
}
