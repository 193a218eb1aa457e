/*
 * Converts between StateEstimate values and their display text, and parses warning codes into
 * TypeWarning. ToStringState takes its text from the matching TEstimate.State member when called.
 * ToStateEstimate works in the other direction and matches lowercase Italian labels. ToTypeWarning
 * recognises two fixed codes. The methods share no state. Each falls back to a neutral value when
 * the input matches no case: an empty string, StateEstimate.None or TypeWarning.Null. Callers must
 * test for that value, because no exception signals the miss.
 */
using System;
using HouseProject.Core.Models;
using HouseProject.Core.Screens;

namespace HouseProject.Core.Extensions
{
    public static class EnumExtension
    {
        /// <summary>
        /// Any state the switch does not list leaves result as the empty string, including
        /// StateEstimate.None. A caller that shows the result directly would then show blank text.
        /// Adding a new enum member therefore needs a new case here, or it renders as "".
        /// </summary>
        public static string ToStringState(this StateEstimate state)
        {
            // Starting empty is what makes unlisted states return "" rather than null.
            string result = "";
            switch (state) {
                case StateEstimate.Assigned:
                    result = Screens.TEstimate.State.Assigned;
                    break;
                case StateEstimate.Sent:
                    result = Screens.TEstimate.State.Sent;
                    break;
                case StateEstimate.Done:
                    result = Screens.TEstimate.State.Done;
                    break;
                case StateEstimate.Billed:
                    result = Screens.TEstimate.State.Billed;
                    break;
                case StateEstimate.Request:
                    result = Screens.TEstimate.State.Request;
                    break;
                case StateEstimate.Rejected:
                    result = Screens.TEstimate.State.Rejected;
                    break;
                case StateEstimate.Confirmed:
                    result = Screens.TEstimate.State.Confirmed;
                    break;
                case StateEstimate.RejectedPro:
                    result = Screens.TEstimate.State.RejectedPro;
                    break;
                case StateEstimate.RejectedConfirm:
                    result = Screens.TEstimate.State.RejectedConfirm;
                    break;
                case StateEstimate.RejectedRequest:
                    result = Screens.TEstimate.State.RejectedRequest;
                    break;
                case StateEstimate.Inspection:
                    result = Screens.TEstimate.State.Inspection;
                    break;
                case StateEstimate.Received:
                    result = Screens.TEstimate.State.Received;
                    break;
                case StateEstimate.CashedTurnover:
                    result = Screens.TEstimate.State.CashedTurnover;
                    break;
                case StateEstimate.PaidAndInvoiced:
                    result = Screens.TEstimate.State.PaidAndInvoiced;
                    break;
                case StateEstimate.Unpaid:
                    result = Screens.TEstimate.State.Unpaid;
                    break;
                case StateEstimate.UnpaidRevenue:
                    result = Screens.TEstimate.State.UnpaidRevenue;
                    break;
                case StateEstimate.PaidForBilling:
                    result = Screens.TEstimate.State.PaidForBilling;
                    break;
                case StateEstimate.InWorkDradetix:
                    result = Screens.TEstimate.State.InWorkDradetix;
                    break;
                case StateEstimate.InProgress:
                    result = Screens.TEstimate.State.InProgress;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Matching ignores case, because the text is lowered with the invariant culture first. For
        /// example, "Inviato" becomes "inviato" and yields Sent. Spaces are not trimmed, so "
        /// inviato" yields None. A null string throws NullReferenceException at ToLowerInvariant,
        /// since an extension method can be called on a null receiver.
        /// </summary>
        public static StateEstimate ToStateEstimate(this string text)
        {
            // None is returned for every label that matches no case.
            StateEstimate result = StateEstimate.None;
            switch (text.ToLowerInvariant())
            {
                case "assegnato":
                    result = StateEstimate.Assigned;
                    break;
                case "inviato":
                    result = StateEstimate.Sent;
                    break;
                case "svolto":
                    result = StateEstimate.Done;
                    break;
                case "fatturato":
                    result = StateEstimate.Billed;
                    break;
                case "richiesto":
                    result = StateEstimate.Request;
                    break;
                // Each cancellation label maps to its own state, because the switch compares whole
                // strings. "rifiutato" gives Rejected, "annullato" gives RejectedRequest,
                // "intervento annullato" gives RejectedPro, and "ordine annullato" gives
                // RejectedConfirm.
                case "rifiutato":
                    result = StateEstimate.Rejected;
                    break;
                case "annullato":
                    result = StateEstimate.RejectedRequest;
                    break;
                case "intervento annullato":
                    result = StateEstimate.RejectedPro;
                    break;
                case "ordine annullato":
                    result = StateEstimate.RejectedConfirm;
                    break;
                // Both labels collapse to Confirmed. After parsing, nothing shows whether the text
                // asked for a date change.
                case "confermato":
				case "confermato con richiesta cambio data":
					result = StateEstimate.Confirmed;
                    break;
                case "sopralluogo":
                    result = StateEstimate.Inspection;
                    break;
                case "ricevuto":
                    result = StateEstimate.Received;
                    break;
                case "incassato e fatturato":
                    result = StateEstimate.CashedTurnover;
                    break;
                case "pagato e fatturato":
                    result = StateEstimate.PaidAndInvoiced;
                    break;
                case "non pagato":
                    result = StateEstimate.Unpaid;
                    break;
                // This label contains the words of two shorter labels, "fatturato" and "non
                // pagato". Because whole strings are compared, it maps only to UnpaidRevenue,
                // never to Billed or Unpaid.
                case "fatturato non pagato":
                    result = StateEstimate.UnpaidRevenue;
                    break;
                case "pagato da fatturare":
                    result = StateEstimate.PaidForBilling;
                    break;
                case "in corso":
                    result = StateEstimate.InProgress;
                    break;
                case "in lavorazzione a dradetix":
                    result = StateEstimate.InWorkDradetix;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Unlike ToStateEstimate, this compares the raw text, so it is case-sensitive: "Normal"
        /// returns TypeWarning.Null. A null string matches no case and also returns Null, without
        /// throwing.
        /// </summary>
        public static TypeWarning ToTypeWarning(this string text)
        {
            TypeWarning result = TypeWarning.Null;
            switch (text) {
                case "emergent":
                    result = TypeWarning.Emergency;
                    break;
                case "normal":
                    result = TypeWarning.Normal;
                    break;
            }
            return result;
        }
    }
}
