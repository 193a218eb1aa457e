/*
 * Holds a single string constant used as a snack bar message key.
 */
namespace Dradetix.Core
{
    public static class DradetixApp
    {
        public const string SnackBarMessageContract = "dradetix_app_snack_bar_message";
    }
}
