/*
 * Shows a titled message dialog with buttons, optionally as HTML, and dismisses it asynchronously.
 */
using System.Threading.Tasks;

namespace Dradetix.Core.Dialogs
{
    public interface IDialog
    {
        Task ShowAsync(
            string title,
            string message,
            DialogButton[] buttons,
            bool isHtml = false);

        Task DimissAsync(bool animated = true);
    }
}
