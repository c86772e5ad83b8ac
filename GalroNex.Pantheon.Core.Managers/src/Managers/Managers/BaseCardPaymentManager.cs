/*
 * Holds the shared view state for a card payment setup screen. That state covers the payment
 * context (booking or invoice change, virtual office or membership product, company or personal
 * card), whether the card becomes primary, and the stepper text. Callers set the context through
 * SetPersonalPaymentData and SetCompanyPaymentData. GetAvailableCardTypes then loads card types
 * from the registration service or the regular payment service and stores the result and its
 * provider. Many properties are computed from these flags, so setters raise change notifications
 * for the names that depend on them, and an optional callback fires when the default or personal
 * flag changes. SetPersonalPaymentData should run before SetCompanyPaymentData, because the
 * company flag reads IsPayment, which depends on the booking and invoice flags.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.Managers.Managers;

public abstract class BaseCardPaymentManager : BaseManager, IBaseCardPaymentManager
{
    protected readonly IRegistrationPaymentRemoteService RegistrationPaymentRemoteService;
    protected readonly IPaymentRemoteService PaymentRemoteService;
    protected readonly bool IsPersonalPaymentCardsEnabled;

    protected bool _isChangeBookingPayment;
    protected bool _isChangeInvoicePayment;

    protected Action _defaultPaymentMethodUpdatedAction;

    private bool _isCompanySetup;
    private AvailablePaymentInfo _availablePaymentInfo;
    private bool _isDefaultPaymentMethodCurrent;
    private bool _isDefaultPaymentMethodNew;
    private bool? _isDefaultPaymentMethod;
    private bool _isPersonalPaymentMethodNew;
    private bool _isCompanyPaymentMethod;
    private bool _isVirtualOfficePayment;
    private bool _isMembershipPayment;

    private string _currentStep = CurrentSetupPaymentMethodStep.Step1.GetDescription();
    private string _totalSteps = PaymentMethodSetupSteps.PaymentMethodSetups.GetDescription();
    private PaymentProviderType _paymentProvider = PaymentProviderType.Unknown;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _isFirstPersonalPaymentMethod;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _registrationToken;

    protected BaseCardPaymentManager(
        ITranslator translator,
        IToastService toastService,
        IRegistrationPaymentRemoteService registrationPaymentRemoteService,
        IPaymentRemoteService paymentRemoteService,
        IUiConfigurationRemoteService uiConfigurationRemoteService) : base(translator, toastService)
    {
        RegistrationPaymentRemoteService = registrationPaymentRemoteService;
        PaymentRemoteService = paymentRemoteService;
        // Read once at construction; a missing UI configuration or flag counts as disabled, which
        // hides the default section and blocks changing the primary card.
        IsPersonalPaymentCardsEnabled = uiConfigurationRemoteService.UiConfiguration?.IsPersonalPaymentCardsEnabled ?? false;
    }

    public abstract bool ShowCardTypeAndAgreements { get; }
    
    public AvailablePaymentInfo AvailablePaymentInfo
    {
        get => _availablePaymentInfo;
        set => SetProperty(ref _availablePaymentInfo, value);
    }

    public PaymentProviderType PaymentProvider
    {
        get => _paymentProvider;
        set
        {
            SetProperty(ref _paymentProvider, value);
            // The computed properties that read the provider are re-announced on every set, even
            // when the value did not change.
            OnPropertyChanged(nameof(IsWorldPayOrIngenicoConnectPaymentProvider));
            OnPropertyChanged(nameof(IsDefaultSectionVisible));
        }
    }

    public bool IsPayment => _isChangeBookingPayment || _isChangeInvoicePayment || IsProductPayment;
    /// <summary>
    /// Worked cases: an invoice change with WorldPay is single pay, an invoice change with any
    /// other provider is not, and any virtual office or membership payment is single pay whatever
    /// the provider.
    /// </summary>
    public bool IsSinglePay => ((_isChangeBookingPayment || _isChangeInvoicePayment) && IsWorldPayOrIngenicoConnectPaymentProvider) || IsProductPayment;
    public bool IsDefaultSectionVisible => !IsSinglePay && IsPersonalPaymentCardsEnabled;

    public bool IsWorldPayOrIngenicoConnectPaymentProvider => PaymentProvider == PaymentProviderType.Ingenico || PaymentProvider == PaymentProviderType.WorldPay;

    public bool? IsDefaultPaymentMethod
    {
        get => _isDefaultPaymentMethod;
        set
        {
            if (SetProperty(ref _isDefaultPaymentMethod, value))
            {
                // The callback runs only when SetProperty reports a real change, so setting the
                // same value twice invokes it once.
                _defaultPaymentMethodUpdatedAction?.Invoke();
            }
        }
    }

    public bool IsPrimary
    {
        // Two backing fields keep the personal and non-personal primary choices apart. Flipping
        // IsPersonalPaymentMethod switches which one is read, but its setter does not itself
        // announce IsPrimary.
        get => IsPersonalPaymentMethod ? _isDefaultPaymentMethodCurrent : _isDefaultPaymentMethodNew;
        set
        {
            if (IsPersonalPaymentMethod)
            {
                _isDefaultPaymentMethodCurrent = value;
            }
            else
            {
                _isDefaultPaymentMethodNew = value;
            }

            // Dependents are announced even when the assigned value equals the current one.
            RaisePaymentMethodDependedPropertiesChanged();
        }
    }

    /// <summary>
    /// Always false while personal cards are disabled. Otherwise a personal method that is the
    /// first personal card cannot change primary, because SetPersonalPaymentData makes that card
    /// primary.
    /// </summary>
    public bool CanChangeIsPrimary => (!IsPersonalPaymentMethod || !IsFirstPersonalPaymentMethod) && IsPersonalPaymentCardsEnabled;
    public bool ShowCanChangePrimary => CanChangeIsPrimary && !IsSinglePay;

    public bool IsFirstPersonalPaymentMethod { get => _isFirstPersonalPaymentMethod; set => _isFirstPersonalPaymentMethod = value; }

    public bool IsPersonalPaymentMethod
    {
        get => _isPersonalPaymentMethodNew;
        set
        {
            if (SetProperty(ref _isPersonalPaymentMethodNew, value))
            {
                _defaultPaymentMethodUpdatedAction?.Invoke();
            }
        }
    }

    public bool IsCompanyPaymentMethod
    {
        get => _isCompanyPaymentMethod;
        set
        {
            _ = SetProperty(ref _isCompanyPaymentMethod, value);
            // Announced on every set, whether or not the value changed.
            OnPropertyChanged(nameof(CanChangeIsPrimary));
        }
    }

    public bool IsProductPayment => _isVirtualOfficePayment || _isMembershipPayment;

    public string RegistrationToken { get => _registrationToken; set => _registrationToken = value; }
    /// <summary>
    /// Any non-empty token switches registration requests to the token-based service.
    /// </summary>
    public bool UseRegistrationToken => !RegistrationToken.IsNullOrEmpty();

    public bool IsCompanySetup
    {
        get => _isCompanySetup;
        set => SetProperty(ref _isCompanySetup, value);
    }

    public string CurrentStep
    {
        get => _currentStep;
        set => SetProperty(ref _currentStep, value);
    }

    public string TotalSteps
    {
        get => _totalSteps;
        set => SetProperty(ref _totalSteps, value);
    }

    public void SetupPaymentMethodUpdatedAction(Action action)
    {
        _defaultPaymentMethodUpdatedAction = action;
    }

    public async Task<bool> GetAvailableCardTypes(bool isRegistration, int? centreNumber = null, CancellationToken cancellationToken = default)
    {
        // The registration service is used only when both the registration flag and a token are
        // present. Otherwise the regular service receives centreNumber, which may be null.
        var availableCardsResponse = isRegistration && UseRegistrationToken
            ? await ProcessRequest(() => RegistrationPaymentRemoteService.GetAvailableCardTypes(RegistrationToken, cancellationToken))
            : await ProcessRequest(() => PaymentRemoteService.GetAvailableCardTypes(centreNumber, cancellationToken));

        return HandleCardTypesResponse(availableCardsResponse);
    }

    public void SetPersonalPaymentData(bool isFirstPersonalPaymentMethod, bool isChangeBookingPayment, bool isChangeInvoicePayment)
    {
        IsFirstPersonalPaymentMethod = isFirstPersonalPaymentMethod;
        // The first personal card starts out as primary, matching the lock in CanChangeIsPrimary.
        _isDefaultPaymentMethodCurrent = isFirstPersonalPaymentMethod;
        _isChangeBookingPayment = isChangeBookingPayment;
        _isChangeInvoicePayment = isChangeInvoicePayment;
    }

    public void SetCompanyPaymentData(bool isVirtualOfficePayment, bool isMembershipPayment, bool hasCardBillingInfo = false)
    {
        _isVirtualOfficePayment = isVirtualOfficePayment;
        _isMembershipPayment = isMembershipPayment;

        if (isVirtualOfficePayment || isMembershipPayment)
        {
            // Product payments force the default flag on, which triggers the update callback if it
            // was not already true.
            IsDefaultPaymentMethod = true;
        }

        var canChangeCompanyDefaultCard = hasCardBillingInfo;

        // Example: for an invoice change, which makes IsPayment true, the card counts as a company
        // method only with hasCardBillingInfo true and a non-personal method. Outside a payment,
        // any non-personal method is a company method.
        IsCompanyPaymentMethod = IsPayment
            ? canChangeCompanyDefaultCard && !IsPersonalPaymentMethod
            : !IsPersonalPaymentMethod;

        // IsProductPayment is computed from the two fields set above, so it is announced manually.
        OnPropertyChanged(nameof(IsProductPayment));
    }

    public bool GetIsChangeInvoicePayment() => _isChangeInvoicePayment;

    public bool GetIsMembershipPayment() => _isMembershipPayment;

    public void UpdateCompanySetupStepper(bool isRegistration, bool invitationAcceptedOrAccountWithoutProfile)
    {
        IsCompanySetup = true;

        // A registration without an accepted invitation or missing profile leaves the step text
        // unchanged, though IsCompanySetup is still set.
        if (!isRegistration)
        {
            // 1 step for company
            CurrentStep = CurrentSetupPaymentMethodStep.Step1.GetDescription();
            TotalSteps = CurrentSetupPaymentMethodStep.Step1.GetDescription();
        }
        else if (invitationAcceptedOrAccountWithoutProfile)
        {
            // 2 step for registration 
            CurrentStep = CurrentSetupPaymentMethodStep.Step2.GetDescription();
            TotalSteps = CurrentSetupPaymentMethodStep.Step2.GetDescription();
        }
    }

    public virtual void RaisePaymentMethodDependedPropertiesChanged()
    {
        OnPropertyChanged(nameof(IsPrimary));
        OnPropertyChanged(nameof(CanChangeIsPrimary));
        OnPropertyChanged(nameof(ShowCardTypeAndAgreements));
        OnPropertyChanged(nameof(IsWorldPayOrIngenicoConnectPaymentProvider));
        OnPropertyChanged(nameof(IsDefaultSectionVisible));
    }

    private bool HandleCardTypesResponse(ResponseData<AvailablePaymentInfo> responseData)
    {
        // On failure the previously loaded info and provider stay in place and the caller gets
        // false.
        if (responseData.IsSuccessful)
        {
            AvailablePaymentInfo = responseData.Data;
            // Assigning through the property re-announces provider-dependent flags such as
            // IsDefaultSectionVisible.
            PaymentProvider = responseData.Data.PaymentProvider;
        }

        return responseData.IsSuccessful;
    }
}
