/*
 * Document categories, with None at 0 and the rest numbered implicitly 1 to 14.
 */
namespace GalroNex.Pantheon.Models.Models.Documents
{
    public enum DocumentType
    {
        None = 0,
        /// <summary>
        /// Values come from position, for example Other is 5 and HygieneChecklist is 14; add new
        /// members at the end so existing values stay unchanged.
        /// </summary>
        AgreementsAndTerminations,
        CustomerCorrespondence,
        CustomerExperience,
        InvoiceAndPayment,
        Other,
        AgreementsMovesAndRenewals,
        PaymentNotifications,
        ServiceAdditionsChanges,
        Communications,
        HouseRules,
        CovidDocument,
        Enquiries,
        WorkSafeDocument,
        HygieneChecklist
    }
}
