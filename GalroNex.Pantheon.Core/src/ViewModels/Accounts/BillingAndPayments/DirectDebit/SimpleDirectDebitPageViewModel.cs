/*
 * Drives a direct debit mandate flow: the user downloads a mandate template for the centre's
 * country, picks a filled-in file, then uploads it against the centre's number and sees a success
 * popup. Navigation parameters supply the centre and a page type that is passed on to that popup.
 * Picking is refused until a template download has succeeded. The Next command's enabled state is
 * re-evaluated whenever the download flag, the chosen file name or the busy state changes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Files;
using Xamarin.CommunityToolkit.ObjectModel;
using static GalroNex.Pantheon.Core.Common.Utils.Constants;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class SimpleDirectDebitPageViewModel : BaseViewModel
    {
        private readonly IDirectDebitRemoteService _directDebitRemoteService;
        private readonly IFilePickerService _filePickerService;
        private readonly IDownloadsManager _downloadsManager;

        /// <summary>
        /// Comes from navigation parameters and supplies both the template's country code and the
        /// upload's centre number.
        /// </summary>
        private DirectDebitAccountCentre _directDebitAccountCentre;
        private string _filePickerText;
        private string _selectedFileName;
        private bool _instructionDownloaded;
        /// <summary>
        /// Set only by PickFile and sent by UploadTemplate; it stays null until a file is actually
        /// picked.
        /// </summary>
        private FileData _selectedFile;
        private string _centreFormattedAddress;
        /// <summary>
        /// Read from navigation parameters and only passed on to the success popup.
        /// </summary>
        private Type _goToPageType;
        #region Commands
        private readonly IAsyncCommand _nextCommand;
        private readonly IAsyncCommand _downloadInstructionsCommand;
        private readonly IAsyncCommand _pickFileCommand;
        #endregion

        public SimpleDirectDebitPageViewModel(IBaseService baseService,
                                              IDirectDebitRemoteService directDebitRemoteService,
                                              IFilePickerService filePickerService,
                                              IDownloadsManager downloadsManager)
            : base(baseService)
        {
            _directDebitRemoteService = directDebitRemoteService;
            _filePickerService = filePickerService;
            _downloadsManager = downloadsManager;

            _downloadInstructionsCommand = new CustomAsyncCommand(DownloadInstructions);
            _pickFileCommand = new CustomAsyncCommand(PickFile);
            _nextCommand = new CustomAsyncCommand(Next, CanExecuteNext);

            // The prompt shown before any file is chosen; PickFile replaces it with a "selected"
            // label.
            FilePickerText = Translator[StringConstants.PleaseUploadTheCorrectlyFilledDirectDebitMandateAsWordPadOrPdf];
        }

        public IAsyncCommand NextCommand
        {
            get => _nextCommand;
        }

        public IAsyncCommand DownloadInstructionsCommand
        {
            get => _downloadInstructionsCommand;
        }

        public IAsyncCommand PickFileCommand
        {
            get => _pickFileCommand;
        }

        public DirectDebitAccountCentre DirectDebitAccountCentre
        {
            get { return _directDebitAccountCentre; }
            set { SetProperty(ref _directDebitAccountCentre, value); }
        }

        public string CentreFormattedAddress
        {
            get { return _centreFormattedAddress; }
            set { SetProperty(ref _centreFormattedAddress, value); }
        }

        public string FilePickerText
        {
            get { return _filePickerText; }
            set { SetProperty(ref _filePickerText, value); }
        }

        public string SelectedFileName
        {
            get { return _selectedFileName; }
            // Raising Next's can-execute here lets the button update as soon as a file is chosen.
            set { SetProperty(ref _selectedFileName, value); RaiseNextCanExecuteChanged(); }
        }

        public bool InstructionDownloaded
        {
            get { return _instructionDownloaded; }
            // Next also depends on this flag, so the command is re-evaluated when it changes.
            set { SetProperty(ref _instructionDownloaded, value); RaiseNextCanExecuteChanged(); }
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // CanExecuteNext reads IsBusy, so Next must be re-checked whenever the busy state
            // flips.
            RaiseNextCanExecuteChanged();
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            // If the centre parameter is absent, the centre and its address text stay at their
            // previous values.
            if (navigationParameters.TryGetValue(NavigationParametersConstants.DirectDebitAccountCenter, out DirectDebitAccountCentre directDebitAccountCentre))
            {
                DirectDebitAccountCentre = directDebitAccountCentre;
                CentreFormattedAddress = DirectDebitAccountCentre.Address.ToFullAddressString(null);
            }

            // A missing entry leaves _goToPageType null, and null is then passed on to the popup.
            navigationParameters.TryGetValue(NavigationParametersConstants.GoToPageType, out _goToPageType);
        }

        private async Task DownloadInstructions()
        {
            try
            {
                ShowLoader();
                var resultData = await ProcessRequest(() => _directDebitRemoteService.DownloadSimpleTemplate(DirectDebitAccountCentre.Address?.CountryIsoCode));
                // The flag is set as soon as the service returns data, before the file is saved
                // locally, which is what unlocks picking.
                if (resultData.IsSuccessful && resultData.Data != null)
                {
                    InstructionDownloaded = true;
                    await _downloadsManager.SaveFile(resultData.Data);                 
                }
            }
            finally
            {
                // Runs even if the request or the save throws, so the loader is hidden on every
                // exit path.
                HideLoader();
            }
        }

        private async Task PickFile()
        {
            // Clears earlier warnings first so that only this attempt's error, if any, is shown.
            await ToastService.HideAllWarningErrorMessages();

            if (!InstructionDownloaded)
            {
                ToastService.Error(null, Translator[StringConstants.YouMustDownloadTheDirectDebitMandateInstructionToContinue]);
                return;
            }

            var resultData = await _filePickerService.PickFile();

            // A null result leaves the previous selection, name and label untouched.
            if (resultData != null)
            {
                // The field is assigned before SelectedFileName so that the can-execute check
                // raised by that setter already sees a non-null file.
                _selectedFile = resultData;
                SelectedFileName = resultData.FileName;
                FilePickerText = Translator[StringConstants.SelectedDirectDebitMandateFile];
            }
        }
        private async Task Next()
        {
            try
            {
                ShowLoader();

                // The upload uses the current _selectedFile, which Next requires to be set.
                var result = await ProcessRequest(() => UploadTemplate());

                // Both success and non-null data are needed to show the popup; otherwise the page
                // simply stays open.
                if (result.IsSuccessful && result.Data != null)
                {
                    var parameters = new NavigationParameters
                    {
                        [NavigationParametersConstants.GoToPageType] = _goToPageType
                    };

                    // The stored page type is forwarded so the popup receives the same destination
                    // this page was given.
                    await PopupService.ShowPopup<DirectDebitSuccessfulPopupViewModel>(parameters);
                }
            }
            finally
            {
                HideLoader();
            }
        }

        private Task<ResponseData<DocumentUpload>> UploadTemplate()
        {
            return _directDebitRemoteService.UploadSimpleTemplate(DirectDebitAccountCentre.CentreNumber, _selectedFile);
        }

        private void RaiseNextCanExecuteChanged()
        {
            // The cast requires the command instance to be an AsyncCommand; the raise is
            // marshalled to the main thread because UI bindings listen to CanExecuteChanged.
            DeviceExtensions.InvokeOnMainThreadAndForget(() => ((AsyncCommand)NextCommand).RaiseCanExecuteChanged());
        }

        /// <summary>
        /// Next stays enabled only while nothing is running, the template has been downloaded and
        /// a file has been picked.
        /// </summary>
        private bool CanExecuteNext() => !IsBusy && !IsLoading && InstructionDownloaded && _selectedFile != null;
    }
}
