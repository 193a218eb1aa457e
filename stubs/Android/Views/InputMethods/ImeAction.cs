// Stand-in of android.view.inputmethod's IME actions.
namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        None = 1,
    }
}
