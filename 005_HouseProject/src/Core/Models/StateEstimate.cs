/*
 * Estimate lifecycle states; None is 0 and so is the default of an unset field, and every other
 * value follows declaration order, so inserting a member shifts the values after it.
 */
namespace HouseProject.Core.Models
{
    public enum StateEstimate
    {
        None,

        Request,

        Sent,

        Confirmed,

        Received,

        RejectedRequest,

        Rejected,

        Done,

        Assigned,

        Billed,

        RejectedPro,

        RejectedConfirm,

        Inspection,

        CashedTurnover,

        PaidAndInvoiced,

        Unpaid,

        UnpaidRevenue,

        PaidForBilling,

        InWorkDradetix,

        InProgress
    }
}
