/*
 * Builds the help centre landing page. The constructor sets an upper-cased translated title and
 * creates two call-to-action items once: one leads to the help questions page and one to the
 * enquiry form. Arriving on the page records a telemetry event before base initialisation runs.
 * Sending an enquiry records a second event after its navigation completes.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Models.Models.Search;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Help
{
    public sealed class HelpCentreLandingPageViewModel : BaseViewModel
    {
        #region Private Fields

        private readonly IAuthCoordinator _authCoordinator;
        /// <summary>
        /// Assigned only in the constructor. The setter does not call SetProperty, so replacing the
        /// collection later would not notify bindings.
        /// </summary>
        private ObservableCollection<CtaItemModel> _getHelpSectionCtaItems;

        #endregion Private Fields

        #region Public Fields

        public ObservableCollection<CtaItemModel> GetHelpSectionCtaItems
        {
            get => _getHelpSectionCtaItems;
            private set => _getHelpSectionCtaItems = value;
        }

        #endregion Public Fields

        #region Constructors

        public HelpCentreLandingPageViewModel(IBaseService baseService, IAuthCoordinator authCoordinator)
            : base(baseService)
        {
            _authCoordinator = authCoordinator;     
            Title = Translator.Translate(Constants.Localization.ApplicationLabels.helpCentreTitle, null, LetterCase.Upper);

            // Runs inside the constructor, so the items already exist before any navigation
            // lifecycle call reaches this view model.
            InitializeCtaItemsForHelpSection();
        }
        #endregion Constructors

        #region Overrides

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // SourceType may be null. In that case a null name is passed on instead of throwing.
            AnalyticsService.HelpSectionRequestSuccessTelemetry(navigationParameters.SourceType?.Name,
                GetType().Name);

            await base.InitializeAwareAsync(navigationParameters);
        }

        #endregion Overrides

        #region Helper Methods

        private void InitializeCtaItemsForHelpSection()
        {
            var ctaItems = new CtaItemBuilder(Translator)
                .AddSearchFAQsItem(new CustomAsyncCommand(NavigateToHelpQuestionsPageViewModelAsync, allowsMultipleExecutions: false))
                .AddHelpMakeEnquiryItem(new CustomAsyncCommand(SendAnEnquiryForHelp, allowsMultipleExecutions: false));

            GetHelpSectionCtaItems = ctaItems.AsObservableCollection();
        }

        private async Task NavigateToHelpQuestionsPageViewModelAsync()
        {
            // Goes through the auth coordinator instead of NavigationService, unlike the enquiry
            // path below, and passes empty navigation parameters.
            await _authCoordinator.NavigateAuthenticated<HelpQuestionsPageViewModel>(new NavigationParameters()); 
        }

        private async Task SendAnEnquiryForHelp()
        {
            await NavigationService.NavigateAsync<SubmitEnquiryPageViewModel>(new NavigationParameters());

            // Telemetry is recorded only after the navigation await completes, so if NavigateAsync
            // throws, no event is logged. Here this page's name is the source and the contact-us
            // category is the target.
            AnalyticsService.HelpSectionRequestSuccessTelemetry(GetType().Name,
                Constants.AnalyticsCategories.Help.helpCentrenContactUs);
        }
        #endregion Helper Methods
    }
}
