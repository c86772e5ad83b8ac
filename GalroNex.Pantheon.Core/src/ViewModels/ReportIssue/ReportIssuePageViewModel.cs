/*
 * Backs a page where the user reports an issue about a centre by picking a feedback category,
 * typing a message, attaching files and submitting them. The centre comes from a navigation
 * parameter or, for deep links, is fetched by centre number in CanPreloadDeeplinkData before the
 * page initialises. Categories are fetched on forward navigation, cached in a field and handed to
 * a single-selection picker, whose confirmation callback stores the choice. Submit is enabled only
 * when a category is chosen and the message passes its rule, and it is re-evaluated when either
 * changes. Leaving with unsent input asks for confirmation first.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Exceptions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.ReportIssue;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.ReportIssue
{
    public sealed class ReportIssuePageViewModel : BaseViewModel, IDeepLinkAware
    {
        private readonly IReportIssueRemoteService reportIssueRemoteService;
        private readonly ITelemetryService telemetryService;
        private readonly ICentreRemoteService centreRemoteService;
        
        /// <summary>
        /// Filled in OnNavigatedToAsync only when the fetch succeeds, so it stays null until then
        /// and the picker shows whatever it holds when opened.
        /// </summary>
        private IEnumerable<FeedbackCategory> categories;
        
        /// <summary>
        /// Set by InitializeAwareAsync or CanPreloadDeeplinkData; submitting and logging read its
        /// members without a null check.
        /// </summary>
        private Centre centre;
        private FeedbackCategory selectedCategory;
        private string centerName;
        private string selectedCategoryText;
        /// <summary>
        /// Becomes true only after a successful submit, and from then on it stops
        /// CanNavigateFromAsync from asking the user to confirm leaving.
        /// </summary>
        private bool messageWasSent;
        private Validatable<string> messageText = new Validatable<string>();
        
        public ReportIssuePageViewModel(
            IBaseService baseService,
            IReportIssueRemoteService reportIssueRemoteService,
            IMultiFilePickerService filePickerService,
            ITelemetryService telemetryService,
            ICentreRemoteService centreRemoteService) 
            : base(baseService)
        {
            this.reportIssueRemoteService = reportIssueRemoteService;
            this.telemetryService = telemetryService;
            FilePickerService = filePickerService;
            this.centreRemoteService = centreRemoteService;
            FilePickerService.ResetManager();
            
            // The lambdas read the properties on every query, so RaiseCanExecuteChanged makes the
            // commands re-check IsBusy and CanSubmit.
            IssueTypePickerCommand = new CustomAsyncCommand(ExecuteIssueTypePickerCommand, 
                () => CanExecuteTypePickerCommand);
            SubmitIssueCommand = new CustomAsyncCommand(ExecuteSubmitIssueCommand, 
                () => CanExecuteSubmitCommand);

            // The file picker reports its loading state through this command, and the page loader
            // follows it.
            FilePickerService.LoadingCommand = new Command<bool>(OnFilePickerLoaderChanged);

            // CanSubmit depends on this rule through MessageText.IsValid.
            MessageText.AddRule(new RequiredValidationRule<string>
                {ValidationMessage = Translator["ValidationMessage_YouMustEnterMessageText"]});
            // Removed again in Destroy.
            MessageText.ValueChanged += MessageTextOnValueChanged;
        }

        public string CenterName
        {
            get => centerName;
            set => SetProperty(ref centerName, value);
        }

        public FeedbackCategory SelectedCategory
        {
            get => selectedCategory;
            set => SetProperty(ref selectedCategory , value );
        }

        public string SelectedCategoryText
        {
            get => selectedCategoryText;
            set => SetProperty(ref selectedCategoryText , value );
        }

        public Validatable<string> MessageText
        {
            get => messageText;
            set => SetProperty(ref messageText, value);
        }

        public IAsyncCommand IssueTypePickerCommand { get; set; }
        
        public IAsyncCommand SubmitIssueCommand { get; set; }

        public bool CanExecuteSubmitCommand => !IsBusy && CanSubmit();

        public bool CanExecuteTypePickerCommand => !IsBusy;

        /// <summary>
        /// Null when no centre is set; the null argument is passed through to the address
        /// formatter.
        /// </summary>
        public string Location => centre?.Address.ToFullAddressString(null);
        public IMultiFilePickerService FilePickerService { get; private set; }
        
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            
            // The loader stays up until OnNavigatedToAsync finishes fetching categories and calls
            // HideLoader.
            ShowLoader(false);
            
            // A centre passed in parameters replaces one preloaded from a deep link; if none is
            // passed, the preloaded one is kept.
            if (navigationParameters.TryGetValue(Constants.NavigationParameters.Centre, out Centre o))
            {
                centre = o;
            }

            if (centre != null)
            {
                CenterName = centre.Name;
                OnPropertyChanged(nameof(CenterName));
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning from the picker or another page keeps the cached categories and the
            // current selection and fetches nothing.
            if (navigationParameters.NavigationMode == NavigationMode.Back) { return; }

            var categoriesResponse =
                await ProcessRequest(async () => await reportIssueRemoteService.GetCategoriesAsync(cancellationToken));
            
            // On failure the previous value stays, which is null on first visit, and the loader is
            // hidden either way.
            if (categoriesResponse.IsSuccessful)
            {
                categories = categoriesResponse.Data;
            }
            
            HideLoader();
        }
        
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // For example, with a category chosen and an empty message, pressing back shows the
            // popup; once messageWasSent is set, the back navigation after submitting passes
            // straight through.
            var shouldConfirmNavigation = (MessageText.Value.IsValid() || selectedCategory != null)
                                          && !messageWasSent;

            if (shouldConfirmNavigation
                && navigationParameters.NavigationMode
                    is NavigationMode.Back or NavigationMode.TabSelection)
            {
                var popupParameters = new NavigationParameters
                {
                    [Constants.NavigationParameters.Message] = Translator[LocalizationResourceKeys.InformationMessage]
                };
                // The popup's bool is the answer: true lets the navigation proceed, false keeps
                // the user on the page.
                return await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupParameters);
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        /// <summary>
        /// The centre number arrives as text and must parse as an int, e.g. "1234" leads to a fetch
        /// for 1234. Non-numeric text, a failed response or null data all return false.
        /// </summary>
        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(Constants.NavigationParameters.CentreNumber, out string centreNumberText)
                && int.TryParse(centreNumberText, out var centreNumber))
            {
                var centreResponse = await centreRemoteService.GetCentreByCentreNumber(centreNumber);

                if (centreResponse.IsSuccessful && centreResponse.Data != null)
                {
                    centre = centreResponse.Data;
                    return true;
                }
            }

            return false;
        }
        
        private void MessageTextOnValueChanged(object sender, EventArgs e)
        {
            SubmitIssueCommand.RaiseCanExecuteChanged();
        }

        private bool CanSubmit()
        {
            return selectedCategory != null && MessageText.IsValid;
        }

        private async Task ExecuteIssueTypePickerCommand()
        {
            // The factory serves the cached categories lazily, the current selection is
            // pre-selected, and confirming calls OnDataSelectionConfirmed.
            var pickerParams = new PickerParameters
            {
                ItemsSourceFactory = GetCategoriesEnumerationAsync,
                TitleSelector = x => ((FeedbackCategory)x).Display,
                SelectedItems = new List<FeedbackCategory>{SelectedCategory},
                DataSelectionConfirmed = new Command<FeedbackCategory>(OnDataSelectionConfirmed),
            };

            var navigationParameters = new NavigationParameters
            {
                { Constants.NavigationParameters.Title, Translator[LocalizationResourceKeys.ReportIssueTypeTitle] },
                { Constants.NavigationParameters.PickerData, pickerParams },
                { Constants.NavigationParameters.AllowMultiSelection, false }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);            
        }

        private async Task ExecuteSubmitIssueCommand()
        {
            // Repeats the can-execute check so a direct invocation cannot build an issue without a
            // category or a valid message.
            if (!CanSubmit()) { return; }
            
            ShowLoader();

            // Needs a non-null centre and a category whose Category and SubCategory are both set.
            var issue = new Issue
            {
                CentreNumber = centre.CentreNumber,
                IssueCategory = SelectedCategory.Category.TypeId,
                IssueSubcategory = SelectedCategory.SubCategory.TypeId,
                MessageText = MessageText.Value
            };
            
            var files = FilePickerService.GetFiles();
            
            var response = await ProcessRequest(async () => await reportIssueRemoteService.SubmitIssueAsync(issue, files));
            
            // The flag is set before NavigateBackAsync so that CanNavigateFromAsync lets the
            // departure through without a popup; the toast follows the navigation.
            if (response.IsSuccessful)
            {
                messageWasSent = true;
                AnalyticsService.IssueSubmittedSuccessTelemetry(centre.CentreNumber, centre.Name, SelectedCategory.Category.Display);
                await NavigationService.NavigateBackAsync();
                ToastService.Success(null, Translator[LocalizationResourceKeys.ReportIssueSuccessMessageLabel]);
            }

            // Runs whether or not the submit succeeded, after the success path has already
            // navigated away.
            LogIssueToAppCenterLog();
            HideLoader();
        }

        private void LogIssueToAppCenterLog()
        {
            try
            {
                // Throwing and catching at once turns the issue details into an exception object
                // that TrackError can record; it never propagates.
                throw new SendLogException($"Message text: {MessageText.Value}, category: {SelectedCategory.Category.Display}, subcategory {SelectedCategory.SubCategory.Display}, centreNumber: {centre.CentreNumber}, centreName: {CenterName}");
            }
            catch (Exception exception)
            {
                telemetryService.TrackError(exception);
            }
        }

        private void OnFilePickerLoaderChanged(bool isLoading)
        {
            if (isLoading)
            {
                // The true argument and message text go to ShowLoader; their effect is defined in
                // the base class.
                ShowLoader(true, Translator[LocalizationResourceKeys.LoadingMessageText]);
            }
            else
            {
                HideLoader();
            }
        }

        public override void Destroy()
        {
            base.Destroy();

            // Detaches the handler registered in the constructor, so the validatable no longer
            // calls into this view model.
            MessageText.ValueChanged -= MessageTextOnValueChanged;
        }

        /// <summary>
        /// Wraps the cached field in an already completed task, so the picker receives null if the
        /// category fetch never succeeded.
        /// </summary>
        private Task<ResponseData<IEnumerable>> GetCategoriesEnumerationAsync() =>
            Task.FromResult(new ResponseData<IEnumerable>(categories));

        private void OnDataSelectionConfirmed(FeedbackCategory data)
        {
            // Stores both the object, which CanSubmit and the issue use, and its display text for
            // the page, then re-checks whether submit is allowed.
            SelectedCategory = data;
            SelectedCategoryText = data.Display;
            
            SubmitIssueCommand.RaiseCanExecuteChanged();
        }
    }
}
