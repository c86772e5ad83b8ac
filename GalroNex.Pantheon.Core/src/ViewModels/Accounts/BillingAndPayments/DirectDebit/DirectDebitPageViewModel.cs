using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit
{
    /// <summary>
    /// Mandate form of a direct debit centre: the fields the centre's country asks for, the signed
    /// instructions for business accounts, then the review page.
    /// </summary>
    public sealed class DirectDebitPageViewModel : BaseViewModel
    {
        private const string TranslationPrefix = "ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_PAGE.";

        private readonly IDirectDebitRemoteService _directDebitRemoteService;
        private readonly IFilePickerService _filePickerService;
        private readonly IDownloadsManager _downloadsManager;

        private DirectDebitAccountCentre _centre;
        private DirectDebitAccountType _accountType;
        private Type _pushPage;
        private DirectDebitFields _directDebitFields;
        private FileData _instructionsFile;
        private List<BankCodesSuggestion> _bankCodes = new List<BankCodesSuggestion>();

        private string _directDebitTitle;
        private bool _showLanguageDescription;
        private ObservableCollection<FieldInputModel> _fields;
        private string _filePickerText;
        private string _selectedFileName;
        private bool _instructionConfirmed;
        private BankCodesSuggestion _bankCode;

        public DirectDebitPageViewModel(
            IBaseService baseService,
            IDirectDebitRemoteService directDebitRemoteService,
            IFilePickerService filePickerService,
            IDownloadsManager downloadsManager)
            : base(baseService)
        {
            _directDebitRemoteService = directDebitRemoteService;
            _filePickerService = filePickerService;
            _downloadsManager = downloadsManager;

            DownloadInstructionsCommand = new CustomAsyncCommand(DownloadInstructionsAsync, () => !IsBusy);
            PickFileCommand = new CustomAsyncCommand(PickFileAsync, () => !IsBusy);
            BankCodePickerCommand = new CustomAsyncCommand(PickBankCodeAsync, () => !IsBusy);
            NextCommand = new CustomAsyncCommand(NextAsync, CanGoNext);

            FilePickerText = Translator[TranslationPrefix + "UPLOAD_SIGNED_INSTRUCTIONS"];
        }

        public IAsyncCommand DownloadInstructionsCommand { get; }

        public IAsyncCommand PickFileCommand { get; }

        public IAsyncCommand BankCodePickerCommand { get; }

        public IAsyncCommand NextCommand { get; }

        public string DirectDebitTitle
        {
            get => _directDebitTitle;
            set => SetProperty(ref _directDebitTitle, value);
        }

        public bool ShowLanguageDescription
        {
            get => _showLanguageDescription;
            set => SetProperty(ref _showLanguageDescription, value);
        }

        public ObservableCollection<FieldInputModel> Fields
        {
            get => _fields;
            set => SetProperty(ref _fields, value);
        }

        public string FilePickerText
        {
            get => _filePickerText;
            set => SetProperty(ref _filePickerText, value);
        }

        public string SelectedFileName
        {
            get => _selectedFileName;
            set => SetProperty(ref _selectedFileName, value);
        }

        public bool InstructionConfirmed
        {
            get => _instructionConfirmed;
            set
            {
                SetProperty(ref _instructionConfirmed, value);
                RaiseNextCanExecuteChanged();
            }
        }

        public BankCodesSuggestion BankCode
        {
            get => _bankCode;
            set => SetProperty(ref _bankCode, value);
        }

        /// <summary>
        /// Business accounts sign the generated instructions and upload them, so they need a picked file.
        /// </summary>
        private bool IsBusiness => _accountType == DirectDebitAccountType.Business;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            navigationParameters.TryGetValue(NavigationParameterConstants.DirectDebitCentre, out _centre);
            navigationParameters.TryGetValue(NavigationParameterConstants.DirectDebitAccountType, out _accountType);
            navigationParameters.TryGetValue(NavigationParameterConstants.PushPage, out _pushPage);

            DirectDebitTitle = Translator[TranslationPrefix + "TITLE"];
            // The form comes in the centre's language; a note says so when that is not the app's.
            ShowLanguageDescription = !string.IsNullOrEmpty(_centre?.Language)
                && !_centre.Language.StartsWith(Translator.CurrentCultureInfo?.TwoLetterISOLanguageName ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            RaiseNextCanExecuteChanged();
        }

        /// <summary>
        /// Loads the centre's field rules and a new mandate reference once; later appearances keep what was typed.
        /// </summary>
        public async Task BuildDirectDebitForm()
        {
            if (Fields != null || _centre == null)
            {
                return;
            }

            using (BusyLoading(true))
            {
                var fieldsResponse = await ProcessRequest(() => _directDebitRemoteService.GetFields(_centre.CentreNumber));
                if (!fieldsResponse.IsSuccessful || fieldsResponse.Data == null)
                {
                    return;
                }

                var referenceResponse = await ProcessRequest(() => _directDebitRemoteService.CreateMandateReference(new DirectDebitReferenceRequest
                {
                    CentreNumber = _centre.CentreNumber,
                    AccountId = _centre.AccountId,
                    ContactId = _centre.ContactId
                }));

                _directDebitFields = fieldsResponse.Data;
                var prefilled = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                {
                    [DirectDebitFieldTypeKeys.MandateReference] = referenceResponse.Data?.MandateReference,
                    [DirectDebitFieldTypeKeys.MandateDate] = DateTime.Today.ToString("d", CultureInfo.CurrentCulture),
                    [DirectDebitFieldTypeKeys.CustomerName] = _centre.AccountName
                };

                Fields = new ObservableCollection<FieldInputModel>((_directDebitFields.FieldRules ?? Enumerable.Empty<DirectDebitField>())
                    .Where(rule => rule.Visible)
                    .OrderBy(rule => rule.SortOrder)
                    .Select(rule => ToFieldInputModel(rule, prefilled)));
            }
        }

        private FieldInputModel ToFieldInputModel(DirectDebitField rule, IDictionary<string, string> prefilled)
        {
            var value = !string.IsNullOrEmpty(rule.Value) ? rule.Value : prefilled.TryGetValue(rule.Name ?? string.Empty, out var known) ? known : null;
            var hasBankCodes = rule.IsBankCodePicker && rule.Values?.Any() == true;
            var field = new FieldInputModel
            {
                Name = rule.Name,
                Placeholder = rule.Placeholder,
                Description = rule.Description,
                IsPrepopulated = !string.IsNullOrEmpty(value),
                IsBankCodePicker = rule.IsBankCodePicker,
                ShowBankCodePicker = hasBankCodes,
                ShowInputBankCode = rule.IsBankCodePicker && !hasBankCodes
            };

            if (hasBankCodes)
            {
                _bankCodes = rule.Values.Select(v => new BankCodesSuggestion { Key = v.Id, Value = v.TranslatedName ?? v.TranslatedDescription }).ToList();
            }

            var mandatory = rule.Required || _directDebitFields.MandatoryFields?.Contains(rule.Name) == true;
            if (mandatory)
            {
                field.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[TranslationPrefix + "FIELD_REQUIRED"] });
            }

            if (!string.IsNullOrEmpty(rule.ValidationRegex))
            {
                field.AddRule(new RegExValidationRule<string>(rule.ValidationRegex) { ValidationMessage = rule.Hint ?? Translator[TranslationPrefix + "FIELD_INVALID"] });
            }

            field.InitValue(value);
            return field;
        }

        private async Task PickBankCodeAsync()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(_bankCodes, 200)),
                TitleSelector = item => ((BankCodesSuggestion)item).Value,
                SelectedItems = BankCode == null ? new List<BankCodesSuggestion>() : new List<BankCodesSuggestion> { BankCode },
                DataSelectionConfirmed = new Xamarin.Forms.Command<BankCodesSuggestion>(OnBankCodeSelected)
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(new NavigationParameters
            {
                { NavigationKeys.PickerParameters, pickerParameters },
                { NavigationKeys.Title, Fields?.FirstOrDefault(f => f.IsBankCodePicker)?.Placeholder }
            });
        }

        private void OnBankCodeSelected(BankCodesSuggestion suggestion)
        {
            BankCode = suggestion;
            var bankCodeField = Fields?.FirstOrDefault(f => f.IsBankCodePicker);
            if (bankCodeField != null)
            {
                bankCodeField.Value = suggestion?.Key;
                bankCodeField.IsDirty = true;
            }
        }

        private async Task DownloadInstructionsAsync()
        {
            if (!await ValidateFormAsync())
            {
                return;
            }

            using (BusyLoading(true))
            {
                var response = await ProcessRequest(() => _directDebitRemoteService.GenerateInstructions(BuildMandateRequest()));
                if (response.IsSuccessful && response.Data != null)
                {
                    await _downloadsManager.SaveFile(response.Data);
                }
            }
        }

        private async Task PickFileAsync()
        {
            var file = await _filePickerService.PickFile();

            // A cancelled picker returns null and keeps the earlier choice.
            if (file != null)
            {
                _instructionsFile = file;
                SelectedFileName = file.FileName;
                FilePickerText = Translator[TranslationPrefix + "SIGNED_INSTRUCTIONS_SELECTED"];
                RaiseNextCanExecuteChanged();
            }
        }

        private bool CanGoNext() => !IsBusy && InstructionConfirmed && (!IsBusiness || _instructionsFile != null);

        private async Task NextAsync()
        {
            if (!await ValidateFormAsync())
            {
                return;
            }

            await NavigationService.NavigateAsync<ReviewDirectDebitPageViewModel>(new NavigationParameters
            {
                { NavigationParameterConstants.DirectDebitMandateRequest, BuildMandateRequest() },
                { NavigationParameterConstants.DirectDebitCentre, _centre },
                { NavigationParameterConstants.DirectDebitAccountType, _accountType },
                // The review page inserts its own rows into this list, so it gets a copy.
                { NavigationParameterConstants.DirectDebitFields, Fields.ToList() },
                { NavigationParameterConstants.InstructionsPdfFileData, _instructionsFile },
                { NavigationParameterConstants.PushPage, _pushPage }
            });
        }

        /// <summary>
        /// Marks every field dirty so errors show, then asks the server when the country wants the bank details checked.
        /// </summary>
        private async Task<bool> ValidateFormAsync()
        {
            if (Fields == null)
            {
                return false;
            }

            var allValid = true;
            foreach (var field in Fields)
            {
                field.IsDirty = true;
                allValid &= field.Validate();
            }

            if (!allValid || _directDebitFields?.ShouldValidate != true)
            {
                return allValid;
            }

            ValidationResponse validation;
            using (BusyLoading(true))
            {
                var response = await ProcessRequest(() => _directDebitRemoteService.ValidateMandatoryFields(new DirectDebitValidationRequest
                {
                    CountryIsoCode = _directDebitFields.CountryIsoCode,
                    Fields = Fields.Select(f => new DirectDebitField { Name = f.Name, Value = f.Value }).ToList(),
                    ValidationType = ValidationRequestPaymentType.DirectDebit
                }));
                if (!response.IsSuccessful)
                {
                    return false;
                }

                validation = response.Data;
            }

            if (validation?.IsValid == false)
            {
                var message = string.Join(Environment.NewLine, (validation.Errors ?? new List<ValidationError>()).Select(e => e.Message));
                ToastService.Error(null, message);
                return false;
            }

            return true;
        }

        private DirectDebitMandateRequest BuildMandateRequest()
        {
            string Get(string name) => Fields?.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))?.Value;
            DateTime? GetDate(string name) => DateTime.TryParse(Get(name), CultureInfo.CurrentCulture, DateTimeStyles.None, out var date) ? date : (DateTime?)null;

            return new DirectDebitMandateRequest
            {
                CentreNumber = _centre.CentreNumber,
                CountryIsoCode = _directDebitFields?.CountryIsoCode ?? _centre.Address?.CountryIsoCode,
                AccountId = _centre.AccountId,
                ContactId = _centre.ContactId,
                DirectDebit = new DirectDebitMandate
                {
                    CustomerName = Get(DirectDebitFieldTypeKeys.CustomerName),
                    MandateDate = GetDate(DirectDebitFieldTypeKeys.MandateDate),
                    BankSortCode = Get(DirectDebitFieldTypeKeys.BankSortCode),
                    BankName = Get(DirectDebitFieldTypeKeys.BankName),
                    BankAccountNumber = Get(DirectDebitFieldTypeKeys.BankAccountNumber),
                    BankAccountName = Get(DirectDebitFieldTypeKeys.BankAccountName),
                    BankBranchCode = Get(DirectDebitFieldTypeKeys.BankBranchCode),
                    Iban = Get(DirectDebitFieldTypeKeys.Iban),
                    SwiftCode = Get(DirectDebitFieldTypeKeys.SwiftCode),
                    MandateReference = Get(DirectDebitFieldTypeKeys.MandateReference),
                    NameOfPersonSigning = Get(DirectDebitFieldTypeKeys.NameOfPersonSigning),
                    PositionOfPersonSigning = Get(DirectDebitFieldTypeKeys.PositionOfPersonSigning),
                    PaymentStartDate = GetDate(DirectDebitFieldTypeKeys.PaymentStartDate),
                    BankCode = Get(DirectDebitFieldTypeKeys.BankCode)
                }
            };
        }

        private void RaiseNextCanExecuteChanged()
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(() => ((AsyncCommand)NextCommand).RaiseCanExecuteChanged());
        }
    }
}
