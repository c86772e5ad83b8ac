/*
 * Lists PO number groups for invoice preferences as eighteen members, 0 to 17, with no aliases.
 * Every value therefore maps back to exactly one name and one Description key. All keys share the
 * prefix ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS followed by a group suffix.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences
{
    using System.ComponentModel;

    /// <summary>
    /// Standard is zero, so an unset group reads as Standard. Each Description is a localisation
    /// key; MonthlyFeeAndRecurringCharges and AllOtherRecurringAndOneOffCharges cover combined
    /// groups, not single ones.
    /// </summary>
    public enum PoNumberGroups
    {
        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.STANDARD")]
        Standard = 0,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.MONTHLY_FEES")]
        MonthlyFees = 1,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.RECURRING_CHARGES")]
        RecurringCharges = 2,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.ONE_OFF_CHARGES")]
        OneOffCharges = 3,

        /// <summary>
        /// The combined groups are separate values, not bit flags. OR-ing MonthlyFees (1) with
        /// RecurringCharges (2) gives 3, which is OneOffCharges, so a combined group must use its
        /// own value, 4 or 5.
        /// </summary>
        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.MONTHLY_FEE_AND_RECURRING_CHARGES")]
        MonthlyFeeAndRecurringCharges = 4,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.OTHER_RECURRING_AND_ONE_OFF")]
        AllOtherRecurringAndOneOffCharges = 5,

        /// <summary>
        /// None is 6, not zero, so an unset group is Standard rather than None.
        /// </summary>
        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.NONE")]
        None = 6,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.SPLITBOARD")]
        Splitboard = 7,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.LIZARD_LEISURE")]
        LizardLeisure = 8,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.BOOT_STUDIO")]
        BootStudio = 9,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.BOOT_STUDIO_CUSTOMER")]
        BootStudioCustomer = 10,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.FEE")]
        Fee = 11,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.SHARED_GROUP")]
        SharedGroup = 12,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.ECOMMERCE")]
        Ecommerce = 13,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.SALES_PARTNER")]
        SalesPartner = 14,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.SUB_TOTAL")]
        SubTotal = 15,

        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.OTHER")]
        Other = 16,

        /// <summary>
        /// Business, 17, is the highest value; a new group needs its own number and its own key.
        /// </summary>
        [Description("ACCOUNT.INVOICE_PREFERENCES.PO_GROUPS.BUSINESS")]
        Business = 17
    }
}
