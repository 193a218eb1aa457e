/*
 * Describes a dialog button: its label, a click action, an arbitrary tag, and whether clicking
 * closes the dialog. The static presets supply common labels from TDradetixGeneral.
 */
using System;
using Dradetix.Core.Screens;

namespace Dradetix.Core.Dialogs
{
    public class DialogButton
    {
        public string Text { get; set; }
        public Action Action { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// New buttons close the dialog on click unless this is set to false.
        /// </summary>
        public bool DismissOnClick { get; set; } = true;

        /// <summary>
        /// Each preset builds a new instance on every read, so setting Action on one preset does
        /// not affect later reads.
        /// </summary>
        public static DialogButton OkButton => new DialogButton() { Text = TDradetixGeneral.Ok };

        public static DialogButton YesButton => new DialogButton() { Text = TDradetixGeneral.Yes };

        public static DialogButton NoButton => new DialogButton() { Text = TDradetixGeneral.No };

        public static DialogButton SendButton => new DialogButton() { Text = TDradetixGeneral.Send };

        public static DialogButton CancelButton => new DialogButton() { Text = TDradetixGeneral.Cancel };

        public static DialogButton CloseButton => new DialogButton() { Text = TDradetixGeneral.Close };

        public static DialogButton ConfirmationButton => new DialogButton() { Text = TDradetixGeneral.Confirmation };

        public static DialogButton SaveButton => new DialogButton() { Text = TDradetixGeneral.Save };

    }
}
