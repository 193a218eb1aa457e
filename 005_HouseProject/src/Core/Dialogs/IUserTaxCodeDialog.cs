/*
 * Declares a parameterless asynchronous dialog that completes with a DialogResult.
 */
using System.Threading.Tasks;
using Dradetix.Core.Dialogs;

namespace HouseProject.Core.Dialogs
{
    public interface IUserTaxCodeDialog
    {
        Task<DialogResult> ShowAsync();
    }
}
