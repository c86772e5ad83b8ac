/*
 * Drives the final review step of setting up a direct debit. It receives the mandate request,
 * centre, account type, entered fields and an instructions file as navigation parameters, then
 * shows scheme-specific titles, confirmation texts and the creditor's guarantee.
 * InitializeAwareAsync stores those parameters and builds the texts. OnNavigatedToAsync then
 * fetches the guarantee, the customer's online payment methods and, for RddBelgium centres, the
 * centre's contact details in parallel. ConfirmCommand is enabled only while the scheme's required
 * ticks are set; running it either uploads the instructions (Business accounts) or creates the
 * mandate, and on success shows a popup and may offer an outstanding invoice.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class ReviewDirectDebitPageViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// This is compared with the centre address's CountryIsoCode in
        /// ConfirmAndCreatePaymentMethodAsync, and the outstanding-invoice check runs only on an
        /// exact, case-sensitive match.
        /// </summary>
        private const string AllowedLanguage = "en-GB";
        private readonly IDirectDebitRemoteService _directDebitService;
        private readonly IDownloadsManager _downloadsManager;
        private readonly ITransactionsRemoteService _transactionsRemoteService;
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly ICentreRemoteService _centreRemoteService;

        /// <summary>
        /// Mandate request received in InitializeAwareAsync; it is sent unchanged to
        /// GenerateInstructions, UploadInstructions or CreateMandate, and forwarded to the success
        /// popup.
        /// </summary>
        private DirectDebitMandateRequest _directDebitMandateRequest;
        private DirectDebitAccountCentre _directDebitAccountCentre;
        /// <summary>
        /// Decides the confirm path: Business uploads _instructionsFile, and every other value
        /// creates the mandate directly. Individual also selects the Customer telemetry entity.
        /// </summary>
        private DirectDebitAccountType _directDebitAccountType;
        private ObservableCollection<Validatable<string>> _fields;
        private string _guaranteeHtml;
        /// <summary>
        /// Received from navigation and only passed on to the success popup under the PushPage key.
        /// </summary>
        private Type _pushedPage;
        /// <summary>
        /// Instructions file from navigation, uploaded only on the Business path; the downloadable
        /// PDF comes from GenerateInstructions, not from this field.
        /// </summary>
        private FileData _instructionsFile;

        private string _reviewTitle;
        private bool _sepaConfirmed;
        private bool _padOrAchReadConfirmed;
        private bool _padOrAchAgreementConfirmed;
        private bool _isPadOrAch;
        private string _readConfirmationText;
        private string _agreementConfirmationText;
        private string _centreAddress;
        private string _centrePhone;
        private string _centreEmail;
        private string _reviewDescription;

        /// <summary>
        /// Online payment methods fetched on navigation, null until a successful response. It is
        /// read both for ShowSupercedeMessage and to skip the outstanding-invoice check when any
        /// method exists.
        /// </summary>
        private IEnumerable<GetPaymentMethodResponse> _getPaymentMethodsResponse;

        #endregion Fields

        #region Constructors

        public ReviewDirectDebitPageViewModel(
            IBaseService baseService,
            ITransactionsRemoteService transactionsRemoteService,
            IPaymentRemoteService paymentRemoteService,
            IDirectDebitRemoteService directDebitRemoteService,
            IDownloadsManager downloadsManager,
            ICentreRemoteService centreRemoteService)
            : base(baseService)
        {
            _directDebitService = directDebitRemoteService;
            _downloadsManager = downloadsManager;
            _transactionsRemoteService = transactionsRemoteService;
            _paymentRemoteService = paymentRemoteService;
            _centreRemoteService = centreRemoteService;

            // The can-execute delegate is re-read only when NotifyConfirmCommandChanged raises
            // CanExecuteChanged, which the four confirmation-related setters below do.
            ConfirmCommand = new CustomAsyncCommand(
                ConfirmDirectDebitAsync,
                () => CanConfirm);

            DownloadInstructionsCommand = new CustomAsyncCommand(DownloadInstructionsFileAsync);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// IsLoading and IsBusy come from the base view model; each tick change re-evaluates all
        /// four conditions together.
        /// </summary>
        private bool CanConfirm => !IsLoading && !IsBusy && IsSepaConfirmationMet && IsPadOrAchConfirmationMet;

        /// <summary>
        /// The SEPA tick is needed only for an RddBelgium (SEPA) centre, the only one the page shows
        /// it for. A null centre or any other scheme counts as met, so SepaConfirmed is ignored.
        /// </summary>
        private bool IsSepaConfirmationMet => (DirectDebitAccountCentre is null || DirectDebitAccountCentre.DirectDebitType != DirectDebitType.RddBelgium) || SepaConfirmed;

        /// <summary>
        /// For PAD or ACH centres both ticks are needed: Read true with Agreement false gives
        /// false, so Confirm stays disabled. For any other scheme this is true regardless of the
        /// ticks.
        /// </summary>
        private bool IsPadOrAchConfirmationMet => !IsPadOrAch || (PadOrAchReadConfirmed && PadOrAchAgreementConfirmed);

        public IAsyncCommand ConfirmCommand { get; }

        public IAsyncCommand DownloadInstructionsCommand { get; }

        public ObservableCollection<Validatable<string>> Fields
        {
            get => _fields;
            set => SetProperty(ref _fields, value);
        }

        public string GuaranteeHtml
        {
            get => _guaranteeHtml;
            set => SetProperty(ref _guaranteeHtml, value);
        }

        public DirectDebitAccountCentre DirectDebitAccountCentre
        {
            get => _directDebitAccountCentre;
            set => SetProperty(ref _directDebitAccountCentre, value);
        }

        public string CentreAddress
        {
            get => _centreAddress;
            set => SetProperty(ref _centreAddress, value);
        }

        public string CentrePhone
        {
            get => _centrePhone;
            set => SetProperty(ref _centrePhone, value);
        }

        public string CentreEmail
        {
            get => _centreEmail;
            set => SetProperty(ref _centreEmail, value);
        }

        public string ReviewTitle
        {
            get => _reviewTitle;
            set => SetProperty(ref _reviewTitle, value);
        }

        /// <summary>
        /// This and the next three setters notify ConfirmCommand on every assignment, even when
        /// SetProperty finds the value unchanged, because CanConfirm depends on them.
        /// </summary>
        public bool SepaConfirmed
        {
            get => _sepaConfirmed;
            set
            {
                SetProperty(ref _sepaConfirmed, value);
                NotifyConfirmCommandChanged();
            }
        }

        public bool PadOrAchReadConfirmed
        {
            get => _padOrAchReadConfirmed;
            set
            {
                SetProperty(ref _padOrAchReadConfirmed, value);
                NotifyConfirmCommandChanged();
            }
        }

        public bool PadOrAchAgreementConfirmed
        {
            get => _padOrAchAgreementConfirmed;
            set
            {
                SetProperty(ref _padOrAchAgreementConfirmed, value);
                NotifyConfirmCommandChanged();
            }
        }

        /// <summary>
        /// Set by SetCentreAndTextsBasedOnDebitType right after the centre. Because this setter
        /// notifies ConfirmCommand, the SEPA condition, which reads the centre, is re-evaluated
        /// too, although the centre setter does not notify.
        /// </summary>
        public bool IsPadOrAch
        {
            get => _isPadOrAch;
            set
            {
                SetProperty(ref _isPadOrAch, value);
                NotifyConfirmCommandChanged();
            }
        }

        public string ReadConfirmationText
        {
            get => _readConfirmationText;
            set => SetProperty(ref _readConfirmationText, value);
        }

        public string AgreementConfirmationText
        {
            get => _agreementConfirmationText;
            set => SetProperty(ref _agreementConfirmationText, value);
        }

        public string ReviewDescription
        {
            get => _reviewDescription;
            set => SetProperty(ref _reviewDescription, value);
        }

        /// <summary>
        /// Computed from three properties whose setters don't raise it, so LoadContactDetailsAsync
        /// raises it after assigning them. OnNavigatedToAsync also uses it to skip reloading for
        /// RddBelgium centres.
        /// </summary>
        public bool HasCentreContactDetail => !CentreAddress.IsNullOrEmpty() || !CentrePhone.IsNullOrEmpty() || !CentreEmail.IsNullOrEmpty();

        /// <summary>
        /// True once the fetched online methods include a DirectDebit one, and false while nothing
        /// has loaded. GetPaymentMethods raises the change after storing the list.
        /// </summary>
        public bool ShowSupercedeMessage => _getPaymentMethodsResponse != null && _getPaymentMethodsResponse.Any(paymentMethod => paymentMethod.PaymentMethodType is PaymentMethodType.DirectDebit);

        #endregion Properties

        #region Methods

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // Set before the centre is processed so that the BacsUk branch of
            // SetCentreAndTextsBasedOnDebitType can replace it with its own description.
            ReviewDescription = Translator[TranslationConstants.ReviewDescription].Interpolate(new Dictionary<string, string> { { TranslationConstants.UserContextAccountNumber, UserContext.PrimaryFinancialAccountNumber } });

            // Each parameter is optional; when a key is absent the related field keeps its current
            // value.
            if (navigationParameters.TryGetValue(NavigationParameterConstants.DirectDebitMandateRequest, out DirectDebitMandateRequest directDebitMandateRequest))
            {
                _directDebitMandateRequest = directDebitMandateRequest;
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.DirectDebitCentre, out DirectDebitAccountCentre directDebitAccountCentre))
            {
                SetCentreAndTextsBasedOnDebitType(directDebitAccountCentre);
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.DirectDebitAccountType, out DirectDebitAccountType selectedAccountType))
            {
                _directDebitAccountType = selectedAccountType;
            }

            // Must follow the centre lookup: InitializeFields reads _directDebitAccountCentre
            // inside its main-thread callback, so a centre is expected whenever fields are passed.
            if (navigationParameters.TryGetValue(NavigationParameterConstants.DirectDebitFields, out List<FieldInputModel> fieldInputModels))
            {
                InitializeFields(fieldInputModels);
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.InstructionsPdfFileData, out FileData instructionsFile))
            {
                _instructionsFile = instructionsFile;
            }

            navigationParameters.TryGetValue(NavigationParameterConstants.PushPage, out _pushedPage);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Skips reloading when coming back to the page. A non-RddBelgium centre stops once
            // GuaranteeHtml passes IsValid, and an RddBelgium centre stops once any contact detail
            // is present, whatever the guarantee state. Both checks dereference the centre, so it
            // must have been passed.
            if (GuaranteeHtml.IsValid() && _directDebitAccountCentre.DirectDebitType != DirectDebitType.RddBelgium)
            {
                return;
            }

            if (_directDebitAccountCentre.DirectDebitType == DirectDebitType.RddBelgium && HasCentreContactDetail)
            {
                return;
            }

            // The loads run concurrently; Task.WhenAll waits for all of them and rethrows a
            // failure after they finish, and the finally block hides the loader either way.
            try
            {
                ShowLoader(false);

                var tasks = new List<Task>
                {
                    LoadGuaranteeAsync(cancellationToken),
                    GetPaymentMethods(cancellationToken)
                };

                // Contact details are shown only for RddBelgium centres, so other schemes don't
                // fetch them.
                if (_directDebitAccountCentre.DirectDebitType == DirectDebitType.RddBelgium)
                {
                    tasks.Add(LoadContactDetailsAsync(cancellationToken));
                }

                await Task.WhenAll(tasks);
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// These four wrappers give ProcessRequest a parameterless delegate over the current field
        /// values, read when the delegate is invoked.
        /// </summary>
        private Task<ResponseData<FileData>> GenerateInstructions()
        {
            return _directDebitService.GenerateInstructions(_directDebitMandateRequest);
        }

        private Task<ResponseData<DirectDebitMandate>> UploadInstructions()
        {
            return _directDebitService.UploadInstructions(_directDebitMandateRequest, _instructionsFile);
        }

        private Task<ResponseData<DirectDebitMandate>> CreateMandate()
        {
            return _directDebitService.CreateMandate(_directDebitMandateRequest);
        }

        private Task<ResponseData<OutstandingInvoice>> CheckForOutstandingInvoice()
        {
            return _transactionsRemoteService.CheckForOutstandingInvoice();
        }

        private async Task ConfirmDirectDebitAsync()
        {
            try
            {
                // The loader stays shown through the whole mandate flow, including the success
                // popup and optional invoice dialog awaited inside it.
                ShowLoader();

                await CreateDirectDebitMandateAsync();
            }
            finally
            {
                HideLoader();
            }
        }

        private async Task CreateDirectDebitMandateAsync()
        {
            // Passed to the success popup; no navigation happens here.
            var navigationParameters = new NavigationParameters
            {
                { NavigationParameterConstants.DirectDebitCentre, DirectDebitAccountCentre },
                { NavigationParameterConstants.DirectDebitMandateRequest, _directDebitMandateRequest },
                { NavigationParameterConstants.DirectDebitAccountType, _directDebitAccountType },
                { NavigationParameterConstants.PushPage, _pushedPage }
            };

            // Business accounts submit the instructions file with the request, and every other
            // account type creates the mandate directly. Exactly one remote call is made, and on
            // failure no popup is shown.
            if (_directDebitAccountType == DirectDebitAccountType.Business)
            {
                var uploadResponse = await ProcessRequest(UploadInstructions);

                if (uploadResponse.IsSuccessful)
                {
                    await ConfirmAndCreatePaymentMethodAsync(navigationParameters);
                }

                return;
            }

            var createResponse = await ProcessRequest(CreateMandate);

            if (createResponse.IsSuccessful)
            {
                await ConfirmAndCreatePaymentMethodAsync(navigationParameters);
            }
        }

        private async Task DownloadInstructionsFileAsync()
        {
            try
            {
                ShowLoader();

                // Generated from the current mandate request on each tap; the file is saved
                // through the downloads manager only on success.
                var mandatePdfResponse = await ProcessRequest(GenerateInstructions);

                if (mandatePdfResponse.IsSuccessful)
                {
                    await _downloadsManager.SaveFile(mandatePdfResponse.Data);
                }
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// The parameter is the field list received through navigation. The work is posted to the
        /// main thread because Fields is bound to the view.
        /// </summary>
        private void InitializeFields(List<FieldInputModel> selectedCountry)
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                // For BacsUk three read-only rows are inserted at index 0 in reverse. The final
                // order is sort code (CreditorId), incoming number (CreditorName), incoming
                // payments address, then the passed fields. The inserts change the received list
                // itself.
                if (_directDebitAccountCentre.DirectDebitType == DirectDebitType.BacsUk)
                {
                    selectedCountry.Insert(0, new FieldInputModel { Placeholder = Translator[TranslationConstants.IncomingPaymentsTo], Value = _directDebitAccountCentre.Address.ToAddressString() });
                    selectedCountry.Insert(0, new FieldInputModel { Placeholder = Translator[TranslationConstants.BacsIncomingNumberTitle], Value = _directDebitAccountCentre.CreditorName });
                    selectedCountry.Insert(0, new FieldInputModel { Placeholder = Translator[TranslationConstants.BacsSortCodeTitle], Value = _directDebitAccountCentre.CreditorId });
                }

                // The ObservableCollection copies the list's items, so later edits to the list
                // don't reach Fields.
                Fields = new ObservableCollection<Validatable<string>>(selectedCountry);
            });
        }

        private async Task LoadGuaranteeAsync(CancellationToken cancellationToken)
        {
            // Looked up by centre number. On a failed or empty response GuaranteeHtml keeps its
            // previous value, and the next navigation decides again whether to reload.
            var response = await ProcessRequest(() => _directDebitService.GetGuarantee(_directDebitAccountCentre.CentreNumber, cancellationToken));

            if (response.IsSuccessful && response.Data is not null)
            {
                GuaranteeHtml = response.Data.Guarantee.ToRtlSupportedHtml();
            }
        }

        private async Task LoadContactDetailsAsync(CancellationToken cancellationToken)
        {
            var response = await ProcessRequest(() => _centreRemoteService.GetCentreByCentreNumber(_directDebitAccountCentre.CentreNumber, cancellationToken));

            if (response.IsSuccessful && response.Data is not null)
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    // A missing address, phone or email leaves the matching property null instead
                    // of throwing. If all three end up empty, HasCentreContactDetail stays false
                    // and the details are fetched again on the next navigation.
                    CentreAddress = response.Data.Address?.ToFullAddressString(null);
                    CentrePhone = response.Data.PrimaryPhoneNumber?.TelephoneNumber;
                    CentreEmail = response.Data.PrimaryEmailAddress?.Email;
                    OnPropertyChanged(nameof(HasCentreContactDetail));
                });
            }
        }

        private async Task GetPaymentMethods(CancellationToken cancellationToken)
        {
            // Only the Online list type is requested. Unlike the other loaders, this one also
            // guards against a null response; on failure the previous list is kept.
            var response = await ProcessRequest(() => _paymentRemoteService.GetPaymentMethods(new GetPaymentMethodsRequest { ListType = PaymentMethodsListType.Online }, cancellationToken));

            if (response is not null && response.IsSuccessful)
            {
                _getPaymentMethodsResponse = response.Data;
                OnPropertyChanged(nameof(ShowSupercedeMessage));
            }
        }

        private async Task<(bool, OutstandingInvoice)> GetOutstandingInvoices()
        {
            ShowLoader();

            // Any stored payment method of any type skips the invoice check; for example, one card
            // on file returns (false, null) without calling CheckForOutstandingInvoice. A null or
            // empty list leads to the call. The list was loaded on navigation, so it reflects
            // methods that existed before this mandate.
            var activePaymentsMethods = _getPaymentMethodsResponse is not null && _getPaymentMethodsResponse.Any();

            if (activePaymentsMethods)
            {
                return (false, null);
            }

            var outstandingInvoiceResponse = await ProcessRequest(CheckForOutstandingInvoice);

            HideLoader();

            // Returns true only when the call succeeds and carries an invoice; the first tuple
            // item tells ConfirmAndCreatePaymentMethodAsync whether to offer the supercede dialog.
            if (outstandingInvoiceResponse.IsSuccessful && outstandingInvoiceResponse.Data is not null)
            {
                return (true, outstandingInvoiceResponse.Data);
            }

            return (false, null);
        }

        private async Task AskForConfirmationAndHandleSupercedePaymentMethodDialogAsync(OutstandingInvoice outstandingInvoice)
        {
            var popupParameters = new NavigationParameters
            {
                { NavigationParameterConstants.ConfirmationTitle, Translator[TranslationConstants.SupercedePaymentMethodTitle] },
                { NavigationParameterConstants.ConfirmationDescription, Translator[TranslationConstants.SupercedePaymentMethodDescription] },
                { NavigationParameterConstants.ButtonAcceptText, Translator[TranslationConstants.Proceed] },
                { NavigationParameterConstants.ButtonCancelText, Translator[TranslationConstants.Cancel] }
            };

            // Waits for the user's choice: an accept result opens the invoice details, and cancel
            // ends the flow.
            var confirmPopupResult = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(popupParameters);

            if (confirmPopupResult)
            {
                await ShowOutstandingInvoiceDialog(outstandingInvoice);
            }
        }

        private async Task ShowOutstandingInvoiceDialog(OutstandingInvoice outstandingInvoice)
        {
            // Builds a Centre holding only the invoice's centre number and country code, and that
            // is all the details page receives. The back button is hidden on that page.
            var navParameter = new NavigationParameters
            {
                { NavigationParameterConstants.Centre, new Centre{ CentreNumber = outstandingInvoice.CentreNumber, Address = new Address { CountryIsoCode = outstandingInvoice.CountryIsoCode} }},
                { NavigationParameterConstants.HideBackButton, true }
            };

            await NavigationService.NavigateAsync<InvoicesAndTransactionsDetailsPageViewModel>(navParameter);
        }

        private async Task ConfirmAndCreatePaymentMethodAsync(NavigationParameters navigationParameters)
        {
            // Order matters here: telemetry is sent first, the invoice lookup finishes before the
            // success popup is shown, and the supercede dialog only follows once the success popup
            // has been awaited.
            var isOutstandingInvoiceCheckAvailable = DirectDebitAccountCentre.Address.CountryIsoCode == AllowedLanguage;
            (bool, OutstandingInvoice) outstandingInvoiceResult = (false, null);

            // Individual accounts are reported as Customer, and Business and every other type as
            // FinancialAccount.
            EntityType analysticsEntityType = _directDebitAccountType is DirectDebitAccountType.Individual ? EntityType.Customer : EntityType.FinancialAccount;
            AnalyticsService.PaymentMethodAddedSuccessTelemetry(analysticsEntityType, PaymentMethodType.DirectDebit);

            if (isOutstandingInvoiceCheckAvailable)
            {
                outstandingInvoiceResult = await GetOutstandingInvoices();
            }

            await PopupService.ShowPopup<DirectDebitSuccessfulPopupViewModel>(navigationParameters);

            // Item1 is true only when GetOutstandingInvoices found an invoice; when the check
            // didn't run the tuple keeps its (false, null) start value.
            if (isOutstandingInvoiceCheckAvailable && outstandingInvoiceResult.Item1)
            {
                await AskForConfirmationAndHandleSupercedePaymentMethodDialogAsync(outstandingInvoiceResult.Item2);
            }
        }

        private void NotifyConfirmCommandChanged()
        {
            // RaiseCanExecuteChanged is reached through the AsyncCommand type, so ConfirmCommand
            // must be one. The call is posted to the main thread because bound controls listen to
            // CanExecuteChanged.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                ((AsyncCommand)ConfirmCommand).RaiseCanExecuteChanged();
            });
        }

        private void SetCentreAndTextsBasedOnDebitType(DirectDebitAccountCentre directDebitAccountCentre)
        {
            // Set the DirectDebitAccountCentre property
            DirectDebitAccountCentre = directDebitAccountCentre;

            // PAD (Canada) and ACH (USA) centres need the two extra ticks. Every other scheme
            // leaves IsPadOrAch false, so the two confirmation texts are not set.
            IsPadOrAch = DirectDebitAccountCentre.DirectDebitType.Equals(DirectDebitType.PadCanada) || DirectDebitAccountCentre.DirectDebitType.Equals(DirectDebitType.AchUSA);

            if (IsPadOrAch)
            {
                if (DirectDebitAccountCentre.DirectDebitType.Equals(DirectDebitType.PadCanada))
                {
                    // Initialize and format pad confirmation texts
                    ReadConfirmationText = string.Format(Translator.CurrentCultureInfo, TranslationConstants.DirectDebitIsRequired, Translator[TranslationConstants.PadCanadaReadConfirmationText]);
                    // DirectDebitIsRequired is used as the format string itself, with the
                    // translated text as its argument. The agreement text also interpolates the
                    // centre's CreditorName.
                    AgreementConfirmationText = string.Format(Translator.CurrentCultureInfo, TranslationConstants.DirectDebitIsRequired, Translator[TranslationConstants.PadCanadaAgreementConfirmationText].Interpolate(new Dictionary<string, string> { { TranslationConstants.DirectDebitCreditorName, DirectDebitAccountCentre.CreditorName } }));
                }
                else if (DirectDebitAccountCentre.DirectDebitType.Equals(DirectDebitType.AchUSA))
                {
                    // Initialize and format ach confirmation texts
                    ReadConfirmationText = string.Format(Translator.CurrentCultureInfo, TranslationConstants.DirectDebitIsRequired, Translator[TranslationConstants.AchUSAReadConfirmationText]);
                    AgreementConfirmationText = string.Format(Translator.CurrentCultureInfo, TranslationConstants.DirectDebitIsRequired, Translator[TranslationConstants.AchUSAAgreementConfirmationText].Interpolate(new Dictionary<string, string> { { TranslationConstants.DirectDebitCreditorName, DirectDebitAccountCentre.CreditorName } }));
                }
            }

            // RddBelgium and unlisted types share the DirectDebitTerms title. Only BacsUk also
            // replaces ReviewDescription, overriding the one InitializeAwareAsync set earlier.
            switch (DirectDebitAccountCentre.DirectDebitType)
            {
                case DirectDebitType.RddBelgium:
                    ReviewTitle = Translator[TranslationConstants.DirectDebitTerms];
                    break;
                case DirectDebitType.BacsUk:
                    ReviewTitle = Translator[TranslationConstants.BacsTitle];
                    ReviewDescription = Translator[TranslationConstants.BacsDescription].Interpolate(new Dictionary<string, string> { { TranslationConstants.UserContextAccountNumber, UserContext.PrimaryFinancialAccountNumber } });
                    break;
                case DirectDebitType.AchUSA:
                    ReviewTitle = Translator[TranslationConstants.AchUsaTitle];
                    break;
                case DirectDebitType.PadCanada:
                    ReviewTitle = Translator[TranslationConstants.PadCanadaTitle];
                    break;
                default:
                    ReviewTitle = Translator[TranslationConstants.DirectDebitTerms];
                    break;
            }
        }

        #endregion Methods
    }
}
