using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface IBaseCardPaymentManager : IManager
    {
        #region - Properties -

        /// <summary>
        /// Set from the backend through GetAvailableCardTypes.
        /// </summary>
        AvailablePaymentInfo AvailablePaymentInfo { get; set; }
        PaymentProviderType PaymentProvider { get; set; }
        /// <summary>
        /// True for either of these two providers.
        /// </summary>
        bool IsWorldPayOrIngenicoConnectPaymentProvider { get; }
        bool IsPayment { get; }
        bool IsSinglePay { get; }
        /// <summary>
        /// Used in place of the normal session when UseRegistrationToken is true.
        /// </summary>
        string RegistrationToken { get; set; }
        bool UseRegistrationToken { get; }
        /// <summary>
        /// Nullable: null means no choice has been made yet.
        /// </summary>
        bool? IsDefaultPaymentMethod { get; set; }
        bool IsPrimary { get; set; }
        /// <summary>
        /// IsPrimary should only be changed when this is true.
        /// </summary>
        bool CanChangeIsPrimary { get; }
        bool ShowCanChangePrimary { get; }
        bool ShowCardTypeAndAgreements { get; }
        /// <summary>
        /// Set through SetPersonalPaymentData, not directly.
        /// </summary>
        bool IsFirstPersonalPaymentMethod { get; }
        bool IsPersonalPaymentMethod { get; set; }
        bool IsCompanyPaymentMethod { get; set; }
        bool IsProductPayment { get; }
        bool IsCompanySetup { get; set; }
        /// <summary>
        /// Kept as strings for display; UpdateCompanySetupStepper sets them together with
        /// TotalSteps.
        /// </summary>
        string CurrentStep { get; set; }
        string TotalSteps { get; set; }

        #endregion

        #region - Methods -

        /// <summary>
        /// Setups PaymentMethodUpdatedAction.
        /// This action should be called when some property depended on payment method changed.
        /// </summary>
        /// <param name="action"></param>
        void SetupPaymentMethodUpdatedAction(Action action);

        /// <summary>
        /// Sets AvailableCardTypes from backend.
        /// </summary>
        /// <param name="isRegistration">Use RegistrationToken.</param>
        /// <param name="centreNumber">Used for virtual office/membership product.</param>
        /// <returns>Operation status.</returns>
        Task<bool> GetAvailableCardTypes(bool isRegistration, int? centreNumber, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets properties relevant only to personal payment methods.
        /// </summary>
        void SetPersonalPaymentData(bool isFirstPersonalPaymentMethod, bool isChangeBookingPayment, bool isChangeInvoicePayment);

        /// <summary>
        /// Sets properties relevant only to company payment methods.
        /// </summary>
        /// <param name="isVirtualOfficePayment">The value indicating whether it is a virtual office payment.</param>
        void SetCompanyPaymentData(bool isVirtualOfficePayment, bool isMembershipPayment, bool hasCardBillingInfo = false);

        /// <summary>
        /// Gets a value indicating whether the card payment is for change invoice payment method.
        /// </summary>
        /// <returns>The value indicating whether the card payment is for change invoice payment method.</returns>
        bool GetIsChangeInvoicePayment();

        /// <summary>
        /// Gets a value indicating whether it is a membership payment.
        /// </summary>
        /// <returns>The value indicating whether it is a membership payment.</returns>
        bool GetIsMembershipPayment();

        /// <summary>
        /// Raise payment method dependend properties changed.
        /// </summary>
        void RaisePaymentMethodDependedPropertiesChanged();

        /// <summary>
        /// Updates steps for company setup stepper.
        /// </summary>
        /// <param name="isRegistration">Use RegistrationToken.</param>
        /// <param name="invitationAcceptedOrAccountWithoutProfile">Using profile invitation view or account without profile.</param>
        void UpdateCompanySetupStepper(bool isRegistration, bool invitationAcceptedOrAccountWithoutProfile);

        #endregion
    }
}
