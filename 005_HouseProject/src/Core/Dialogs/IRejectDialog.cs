/*
 * Declares an asynchronous rejection dialog that receives the estimate state, a professional name,
 * a message and a validation callback over a list of strings, and returns a DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dradetix.Core.Dialogs;
using HouseProject.Core.Models;

namespace HouseProject.Core.Dialogs
{
    public interface IRejectDialog
    {
        Task<DialogResult> ShowAsync(StateEstimate stateEstimate, string profesionalName, string message, Func<IList<string>, bool> validate);
    }
}
