/*
 * Drives a page where the user picks a financial document type and a file, then uploads them
 * against a transaction. InitializeAwareAsync reads the transaction from the navigation parameters
 * and fixes the type when the transaction allows exactly one. The type command opens a
 * single-selection picker whose confirmation calls SetDocumentTypePickerValue, and the file
 * command fills SelectedFile through the file picker service. Both paths call
 * RaiseCanExecuteChanged so the upload command re-checks CanExecuteUploadCommand. A successful
 * upload navigates back with a success flag, which makes CanNavigateFromAsync skip its leave
 * confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation
{
    public sealed class UploadFinancialDocumentationPageViewModel: BaseViewModel
    {
        /// <summary>
        /// Passed unchanged to PickFile as its size limit and also shown as text by MaxFileSize, so
        /// the shown limit and the enforced one come from the same value.
        /// </summary>
        private const int maxFileSize = 20;
        
        private readonly IFilePickerService filePickerService;
        private readonly IFinancialDocumentationRemoteService financialDocumentationRemoteService;
        
        private FileData selectedFile;
        private string specialInstructions;
        private bool canChangeFinDocumentationType;
        /// <summary>
        /// Starts as NotSet, so upload stays disabled until a type is picked or fixed by the
        /// transaction.
        /// </summary>
        private FinancialDocumentType documentationType = FinancialDocumentType.NotSet;
        /// <summary>
        /// Set from the transaction's DisplayReference during initialization and sent as the
        /// transaction identifier in the upload; it stays null if no transaction item is passed.
        /// </summary>
        private string transactionNumber;
        /// <summary>
        /// Kept after initialization because the success telemetry reads its TransactionReference
        /// and TransactionDate.
        /// </summary>
        private CentreTransaction centreTransaction;
        
        public IAsyncCommand DocumentationTypePickerCommand { get; set; }
        public IAsyncCommand ChooseFilesCommand { get; set; }
        public IAsyncCommand UploadCommand { get; set; }
        
        /// <summary>
        /// Computed from documentationType, so any code that changes the type must raise this
        /// property's change itself, as InitializeAwareAsync and SetDocumentTypePickerValue do.
        /// </summary>
        public string SelectedDocumentTypeTitle => GetDocumentTitle(documentationType);
        /// <summary>
        /// The "0" format prints the integer with no decimals or group separators, so 20 becomes
        /// "20".
        /// </summary>
        public string MaxFileSize => maxFileSize.ToString("0");

        public FinancialDocumentType DocumentationType
        {
            get => documentationType;
            set => SetProperty(ref documentationType, value);
        }

        public bool CanChangeFinDocumentationType
        {
            get => canChangeFinDocumentationType;
            set => SetProperty(ref canChangeFinDocumentationType, value);
        }

        public FileData SelectedFile
        {
            get => selectedFile;
            set => SetProperty(ref selectedFile, value);
        }

        public string SpecialInstructionsText
        {
            get => specialInstructions;
            set => SetProperty(ref specialInstructions, value);
        }

        /// <summary>
        /// Upload needs a valid picked file, a chosen document type and no work in progress.
        /// </summary>
        public bool CanExecuteUploadCommand => !IsBusy && SelectedFile!=null && SelectedFile.IsValidFile
            && DocumentationType != FinancialDocumentType.NotSet;

        public UploadFinancialDocumentationPageViewModel(IBaseService baseService,
            IFilePickerService filePickerService,
            IFinancialDocumentationRemoteService financialDocumentationRemoteService)
        : base(baseService)
        {
            this.filePickerService = filePickerService; 
            this.financialDocumentationRemoteService = financialDocumentationRemoteService;
            
            DocumentationTypePickerCommand = new AsyncCommand(ExecuteDocumentationTypePickerCommand);
            ChooseFilesCommand = new AsyncCommand(ExecuteChooseFilesCommand);
            // The lambda reads the current state each time, but bound controls only re-query it
            // after RaiseCanExecuteChanged; setting SelectedFile or DocumentationType alone does
            // not refresh it.
            UploadCommand = new AsyncCommand(ExecuteUploadCommand, (() => CanExecuteUploadCommand));
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            
            // Without a transaction item every field keeps its default, and
            // CanChangeFinDocumentationType stays false.
            if (navigationParameters.TryGetValue(NavigationParametersConstants.TransactionItem, out CentreTransactionItemModel transaction))
            {
                centreTransaction = transaction.CentreTransaction;
                // Exactly one allowed type locks the choice to that type; zero or several allowed
                // types leave it NotSet and let the user change it.
                if (centreTransaction.FinancialDocumentTypes.Count() == 1)
                {
                    CanChangeFinDocumentationType = false;
                    DocumentationType = centreTransaction.FinancialDocumentTypes.First();
                }
                else 
                {
                    CanChangeFinDocumentationType = true;
                    DocumentationType = FinancialDocumentType.NotSet;
                }
                OnPropertyChanged(nameof(SelectedDocumentTypeTitle));
                transactionNumber = centreTransaction.DisplayReference;
            }
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            var canNavigate = await base.CanNavigateFromAsync(navigationParameters);
            // Asks for confirmation only on forward navigation, only when no upload-success flag
            // is present, and only when the user entered non-whitespace instructions or picked a
            // file; for example, going Back with a picked file leaves without asking.
            if (canNavigate && navigationParameters.NavigationMode != NavigationMode.Back
                && !navigationParameters.ContainsKey(NavigationParametersConstants.IsUploadSuccessful)
                    && (!string.IsNullOrWhiteSpace(SpecialInstructionsText) || SelectedFile != null))
            {
                var parameters = new NavigationParameters
                {
                    {
                        NavigationParametersConstants.PopupDescriptionText,
                        Translator.Translate(StringConstants.AreYouSureLeavePage)
                    }
                };
                // The popup's boolean replaces the base result, so true means the page may be
                // left.
                canNavigate = await PopupService
                    .ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters);
            }

            return canNavigate;
        }
        
        /// <summary>
        /// Any other value, NotSet included, gives an empty title.
        /// </summary>
        private string GetDocumentTitle(FinancialDocumentType type)
        {
            switch (type)
            {
                case FinancialDocumentType.Invoice:
                    return Translator[StringConstants.Invoice];
                case FinancialDocumentType.CreditNote:
                    return Translator[StringConstants.CreditNote];
                default:
                    return string.Empty;
            }
        }

        private async Task ExecuteDocumentationTypePickerCommand()
        {
            // The list is a fixed pair, Invoice and CreditNote. Items reach the selectors as
            // object, so each selector casts back to the enum, and CheckIsSelectedFunc marks the
            // type currently held.
            var picerParameters = new PickerParameters()
            {
                ItemsSourceFactory = () => {
                    return Task.FromResult(new ResponseData<IEnumerable>(new []
                    {
                        FinancialDocumentType.Invoice,
                        FinancialDocumentType.CreditNote
                    }));
                },
                TitleSelector = type => GetDocumentTitle((FinancialDocumentType) type),
                CheckIsSelectedFunc = type => (FinancialDocumentType) type == documentationType,
                DataSelectionConfirmed = new Command<FinancialDocumentType>(SetDocumentTypePickerValue)
            };
            
            var parameters = new NavigationParameters
            {
                {NavigationParametersConstants.Title, Translator.Translate(StringConstants.FinancialDocumentType)},
                {NavigationParametersConstants.PickerParameters, picerParameters},
                {NavigationParametersConstants.IsSlideUpPickerMode, false}
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }
        
        private async Task ExecuteChooseFilesCommand()
        {
            // The loader covers the picker dialog, and the finally block hides it even if picking
            // throws.
            ShowLoader(text: Translator[StringConstants.Processing]);
            try
            {
                // Only DOC, DOCX and PDF content types are offered to the picker.
                var fileTypes = new List<string>
                {
                    FileData.ContentType_DOC, FileData.ContentType_DOCX, FileData.ContentType_PDF
                };

                // A null result, or a file whose IsValidFile is false, keeps the upload command
                // disabled.
                SelectedFile = await filePickerService.PickFile(maxFileSize, fileTypes);
                UploadCommand.RaiseCanExecuteChanged();
            }
            finally
            {
                HideLoader();
            }
        }
        
        /// <summary>
        /// Runs when the picker's confirmation command fires with the chosen type.
        /// </summary>
        private void SetDocumentTypePickerValue(FinancialDocumentType type)
        {
            DocumentationType = type;
            OnPropertyChanged(nameof(SelectedDocumentTypeTitle));
            UploadCommand.RaiseCanExecuteChanged();
        }

        private async Task ExecuteUploadCommand()
        {
            ShowLoader();
            
            // The file, type, instructions and transaction number are read at call time, so edits
            // made before this point are included.
            var responseData = await ProcessRequest(
                () => financialDocumentationRemoteService.UploadFinancialDocumentation(
                    DocumentationType, 
                    transactionNumber, SpecialInstructionsText, SelectedFile));
            
            HideLoader();
            // On failure nothing further happens here, and the page keeps its inputs.
            if (responseData.IsSuccessful)
            {
                AnalyticsService.FinancialDocumentUploadSuccessTelemetry(centreTransaction.TransactionReference, 
                    centreTransaction.TransactionDate);
                // The IsUploadSuccessful flag makes CanNavigateFromAsync skip the leave
                // confirmation for this navigation.
                await NavigationService.NavigateBackAsync(new NavigationParameters()
                {
                    {NavigationParametersConstants.IsUploadSuccessful, true}
                });
            }
        }
    }
}
