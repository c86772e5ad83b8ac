/*
 * Location scopes for payment methods, values 0 to 2.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public enum PaymentMethodsLocationType
    {
        DefaultCentre = 0,
        AllLocations = 1,
        ByLocationNumber = 2,
        /// <summary>
        /// The seven aliases map onto those three: OnBoarding and Visible equal DefaultCentre,
        /// three others equal AllLocations, and two equal ByLocationNumber.
        /// </summary>
        WithMyCompanyList = AllLocations,
        PAYMENTLOCATIONTYPE_PCC = ByLocationNumber,
        SubLocationNumber = ByLocationNumber,
        All = AllLocations,
        OnBoarding = DefaultCentre,
        Visible = DefaultCentre,
        OnlinePayment = AllLocations
    }
}
