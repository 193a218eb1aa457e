// Stand-in of android.inputmethodservice.InputMethodService: the code imports this namespace but calls nothing in it.
namespace Android.InputMethodServices
{
    public sealed class InputMethodService
    {
    }
}
