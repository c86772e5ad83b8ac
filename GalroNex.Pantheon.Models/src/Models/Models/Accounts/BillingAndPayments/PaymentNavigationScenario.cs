/*
 * Names the flows that lead into payment screens as seven base codes, 0 to 6, plus None at -1.
 * Every other name aliases a base code, so several entry points compare equal.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    /// <summary>
    /// Registration is zero, so an unset scenario reads as Registration.
    /// </summary>
    public enum PaymentNavigationScenario
    {
        Registration = 0,
        Payments = 1,
        Invoices = 2,
        Booking = 3,
        PersonalPayment = 4,
        VirtualOffice = 5,
        Membership = 6,
        /// <summary>
        /// None is -1, not zero, so an unset value is Registration rather than None.
        /// </summary>
        None = -1,
        RegistrationAddCard = Registration,
        AccountOverviewAddCard = Payments,
        PaymentScheduleAddCard = Invoices,
        PaymentsHistoryAddCard = Booking,
        RequestPaymentAddCard = PersonalPayment,
        DashboardAddCard = VirtualOffice,
        ManagePaymentsAddCard = Membership,
        PAYMENTSCENARIO_DASHBOARD = Payments,
        OnBoarding = Registration,
        NetworkDevices = Payments,
        MainTabFlow = Payments,
        FromMembershipTypeSelectionPageToCompanyDetailsPage = Membership,
        BuyOTP = Payments
    }
}
