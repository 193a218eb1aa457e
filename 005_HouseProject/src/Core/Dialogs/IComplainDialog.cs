/*
 * Declares an asynchronous dialog that takes a user identifier and a quote identifier and returns
 * a DialogResult.
 */
using System.Threading.Tasks;
using Dradetix.Core.Dialogs;

namespace HouseProject.Core.Dialogs
{
    public interface IComplainDialog
    {
        Task<DialogResult> ShowAsync(int userId, int quoteId);
    }
}
