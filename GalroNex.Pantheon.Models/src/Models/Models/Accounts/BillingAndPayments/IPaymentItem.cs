/*
 * Common shape for a selectable payment entry: an id, an optional creation date, and selected and
 * expired flags.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    using System;

    public interface IPaymentItem
    {
        string Id { get; set; }
        DateTime? CreateDate { get; set; }
        bool IsSelected { get; set; }
        bool IsExpired { get; set; }
    }
}
