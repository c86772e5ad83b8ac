using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Help;
using GalroNex.Pantheon.Models.Models.ReportIssue;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Help
{
    /// <summary>
    /// Shows the answer template of a help question and, if the user still needs help, a form to
    /// send the question to a centre with a comment and attachments. The question comes either as
    /// a loaded template or as a question id whose template is fetched here.
    /// </summary>
    public sealed class RaiseQuestionPageViewModel : BaseViewModel
    {
        public const string QuestionParameterKey = "Question";
        public const string QuestionIdParameterKey = "QuestionId";

        private readonly IHelpRemoteService _helpRemoteService;
        private readonly IProfileRemoteService _profileRemoteService;
        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IDeepLinkingNavigation _deepLinkingNavigation;
        private readonly IBrowser _browser;

        private QuestionResponseTemplate _template;
        private int? _questionId;
        private int? _centreNumber;
        private string _selectedCentreText;
        private HtmlWebViewSource _descriptionTemplateHtml;
        private bool _stillNeedsHelp;
        private bool _showNeedHelp;

        public RaiseQuestionPageViewModel(
            IBaseService baseService,
            IHelpRemoteService helpRemoteService,
            IProfileRemoteService profileRemoteService,
            ICentreRemoteService centreRemoteService,
            IMultiFilePickerService filePickerService,
            IDeepLinkingNavigation deepLinkingNavigation,
            IBrowser browser)
            : base(baseService)
        {
            _helpRemoteService = helpRemoteService;
            _profileRemoteService = profileRemoteService;
            _centreRemoteService = centreRemoteService;
            _deepLinkingNavigation = deepLinkingNavigation;
            _browser = browser;

            FilePickerService = filePickerService;
            // Files left from an earlier question must not be sent with this one.
            FilePickerService.ResetManager();

            Comment = new Validatable<string>();
            Comment.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator["HELP.RAISE_QUESTION.COMMENT_REQUIRED"]
            });
            Comment.ValueChanged += OnCommentChanged;

            CentrePickerCommand = new CustomAsyncCommand(OpenCentrePickerAsync, () => !HasHomeCentre);
            SubmitCommand = new CustomAsyncCommand(SubmitAsync, CanSubmit);
            NavigateToAppPageCommand = new CustomAsyncCommand<string>(NavigateToAppPageAsync);
        }

        public IAsyncCommand CentrePickerCommand { get; }

        public IAsyncCommand SubmitCommand { get; }

        public IAsyncCommand<string> NavigateToAppPageCommand { get; }

        public IMultiFilePickerService FilePickerService { get; }

        public Validatable<string> Comment { get; }

        public bool HasHomeCentre => UserContext?.HomeLocation > 0;

        public string SelectedCentreText
        {
            get => _selectedCentreText;
            set => SetProperty(ref _selectedCentreText, value);
        }

        public HtmlWebViewSource DescriptionTemplateHtml
        {
            get => _descriptionTemplateHtml;
            set => SetProperty(ref _descriptionTemplateHtml, value, onChanged: () => OnPropertyChanged(nameof(HasDescriptionTemplate)));
        }

        public bool HasDescriptionTemplate => !string.IsNullOrWhiteSpace(DescriptionTemplateHtml?.Html);

        /// <summary>
        /// With an answer template the user first says whether it helped; without one the form is
        /// shown straight away.
        /// </summary>
        public bool StillNeedsHelp
        {
            get => _stillNeedsHelp;
            set => SetProperty(ref _stillNeedsHelp, value);
        }

        public bool ShowNeedHelp
        {
            get => _showNeedHelp;
            set => SetProperty(ref _showNeedHelp, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters == null)
            {
                return;
            }

            if (navigationParameters.TryGetValue(QuestionParameterKey, out QuestionResponseTemplate template))
            {
                ApplyTemplate(template);
            }
            else if (navigationParameters.TryGetValue(QuestionIdParameterKey, out int questionId))
            {
                _questionId = questionId;
            }
            else if (navigationParameters.TryGetValue(QuestionIdParameterKey, out string questionIdText) && int.TryParse(questionIdText, out questionId))
            {
                // Deep links carry the id as text.
                _questionId = questionId;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters?.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            using (BusyLoading(true))
            {
                if (_template == null && _questionId.HasValue)
                {
                    var response = await ProcessRequest(() => _helpRemoteService.GetQuestionResponseTemplate(_questionId.Value));
                    if (response.IsSuccessful && response.Data != null)
                    {
                        ApplyTemplate(response.Data);
                    }
                }

                if (HasHomeCentre && _centreNumber == null)
                {
                    _centreNumber = UserContext.HomeLocation;
                    var centre = await ProcessRequest(() => _centreRemoteService.GetCentreByCentreNumber(UserContext.HomeLocation, cancellationToken), showErrorMessage: false);
                    SelectedCentreText = centre.IsSuccessful ? centre.Data?.Name : null;
                }
            }

            SubmitCommand.RaiseCanExecuteChanged();
        }

        public override void Destroy()
        {
            base.Destroy();

            Comment.ValueChanged -= OnCommentChanged;
        }

        private void ApplyTemplate(QuestionResponseTemplate template)
        {
            _template = template;
            Title = template.Title;
            DescriptionTemplateHtml = new HtmlWebViewSource { Html = template.DescriptionTemplate };
            StillNeedsHelp = !HasDescriptionTemplate;
            ShowNeedHelp = true;
        }

        private bool CanSubmit() => !IsBusy && _centreNumber.HasValue && Comment.IsValid;

        private void OnCommentChanged(object sender, EventArgs e) => SubmitCommand.RaiseCanExecuteChanged();

        private Task OpenCentrePickerAsync()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = GetCentresAsync,
                TitleSelector = item => ((CentreBase)item).Name,
                IdSelector = item => ((CentreBase)item).CentreNumber.ToString(),
                SelectedItems = new List<CentreBase>(),
                CheckIsSelectedFunc = item => item is CentreBase centre && centre.CentreNumber == _centreNumber,
                DataSelectionConfirmed = new Command<CentreBase>(centre =>
                {
                    if (centre == null)
                    {
                        return;
                    }

                    _centreNumber = centre.CentreNumber;
                    SelectedCentreText = centre.Name;
                    SubmitCommand.RaiseCanExecuteChanged();
                })
            };

            return NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(new NavigationParameters
            {
                { NavigationKeys.PickerParameters, pickerParameters },
                { NavigationKeys.Title, Translator["HELP.RAISE_QUESTION.CENTRE"] }
            });
        }

        private async Task<ResponseData<IEnumerable>> GetCentresAsync()
        {
            var response = await _profileRemoteService.GetCentres();

            return new ResponseData<IEnumerable>(response.Data?.ToList(), response.StatusCode);
        }

        private async Task SubmitAsync()
        {
            if (!Comment.Validate() || !_centreNumber.HasValue)
            {
                return;
            }

            var request = new RaiseQuestionRequest
            {
                CentreNumber = _centreNumber.Value,
                CategoryRequest = _template?.CrmCategoryRequest,
                Comment = Comment.Value,
                PreferredContactEmail = UserContext?.EmailAddress
            };

            ResponseData response;
            using (BusyLoading(true))
            {
                response = await ProcessRequest(() => _helpRemoteService.RaiseQuestionAsync(request, FilePickerService.GetFiles()));
            }

            if (response.IsSuccessful)
            {
                await NavigationService.NavigateBackAsync(null);
                ToastService.Success(null, Translator["HELP.RAISE_QUESTION.SUCCESS"]);
            }
        }

        /// <summary>
        /// Links in the answer template that stand for an app page open that page; any other link
        /// opens in the browser.
        /// </summary>
        private Task NavigateToAppPageAsync(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return Task.CompletedTask;
            }

            var link = _template?.DescriptionTemplateLinks?.FirstOrDefault(l => string.Equals(l.WebPageUrl, url, StringComparison.OrdinalIgnoreCase));
            var pageName = link == null ? null : link.UseAlternativePage ? link.AlternativeMobilePageName : link.MobilePageName;

            return string.IsNullOrEmpty(pageName)
                ? _browser.OpenAsync(url)
                : _deepLinkingNavigation.NavigateByViewModelTypeNameAsync(pageName, null);
        }
    }
}
