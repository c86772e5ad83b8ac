using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Policies;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    /// <summary>
    /// Defines the <see cref="FrequentlyAskedQuestionsPageViewModel" />.
    /// </summary>
    public class FrequentlyAskedQuestionsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Defines the _policyService.
        /// </summary>
        private readonly IPolicyService _policyService;

        /// <summary>
        /// Defines the _productsRemoteService.
        /// </summary>
        private readonly IProductsRemoteService _productsRemoteService;

        /// <summary>
        /// Defines the _productType.
        /// </summary>
        private ProductType _productType;

        /// <summary>
        /// Defines the _policyDetails.
        /// </summary>
        private ObservableRangeCollection<PolicyDetails> _policyDetails;

        /// <summary>
        /// Defines the pageId.
        /// </summary>
        private int pageId = 0;

        /// <summary>
        /// Defines the _doneCommand.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _doneCommand;

        /// <summary>
        /// Defines the _policyCommand.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CustomAsyncCommand<string> _policyCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrequentlyAskedQuestionsPageViewModel"/> class.
        /// </summary>
        /// <param name="baseService">The baseService<see cref="IBaseService"/>.</param>
        /// <param name="policyService">The policyService<see cref="IPolicyService"/>.</param>
        /// <param name="productsRemoteService">The productsRemoteService<see cref="IProductsRemoteService"/>.</param>
        public FrequentlyAskedQuestionsPageViewModel(IBaseService baseService, IPolicyService policyService, IProductsRemoteService productsRemoteService) : base(baseService)
        {
            _productsRemoteService = productsRemoteService;
            _policyService = policyService;
            _doneCommand = new CustomAsyncCommand(PerformDone);
            _policyCommand = new CustomAsyncCommand<string>(PerformPolicy);
        }

        /// <summary>
        /// Gets the DoneCommand.
        /// </summary>
        public IAsyncCommand DoneCommand
            => _doneCommand;

        /// <summary>
        /// Gets the PolicyCommand.
        /// </summary>
        public CustomAsyncCommand<string> PolicyCommand
            => _policyCommand;

        /// <summary>
        /// Gets or sets the PolicyDetails.
        /// </summary>
        public ObservableRangeCollection<PolicyDetails> PolicyDetails
        {
            get => _policyDetails;
            set => SetProperty(ref _policyDetails, value);
        }

        /// <summary>
        /// The InitializeAwareAsync.
        /// </summary>
        /// <param name="navigationParameters">The navigationParameters<see cref="INavigationParameters"/>.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            // The return values are discarded, so a missing product type leaves the default value
            // and a missing id leaves the page number as it was, zero on a new instance.
            _ = navigationParameters.TryGetValue(NavigationParameter.ProductType, out _productType);
            // The page number selects which set of questions and which title the service returns
            // for this product type.
            _ = navigationParameters.TryGetValue(NavigationParameter.CENTRE_NUMBER, out pageId);
        }

        /// <summary>
        /// The OnNavigatedToAsync.
        /// </summary>
        /// <param name="navigationParameters">The navigationParameters<see cref="INavigationParameters"/>.</param>
        /// <param name="cancellationToken">The cancellationToken<see cref="CancellationToken"/>.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA1506:Avoid excessive class coupling", Justification = "Required for this part")]
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // Returning to this page from one pushed on top of it keeps the questions already
            // shown; only a fresh navigation fetches them again.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            // The loader is shown and hidden around the awaited load; if LoadQuestions throws,
            // HideLoader is never reached and the loader stays visible.
            ShowLoader(false);
            await LoadQuestions(cancellationToken);
            HideLoader(false);
        }

        /// <summary>
        /// The LoadQuestions.
        /// </summary>
        /// <param name="cancellationToken">The cancellationToken<see cref="CancellationToken"/>.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        private async Task LoadQuestions(CancellationToken cancellationToken)
        {
            // The remote call is wrapped by ProcessRequest, and the page reads only IsSuccessful
            // and Data from its result.
            var response = await ProcessRequest(async () =>
                await _productsRemoteService.GetFAQuestions(_productType, pageId, cancellationToken));

            // On a failed response or one with no data, the title and list keep their previous
            // values, so a first load that fails leaves PolicyDetails null.
            if (response.IsSuccessful && response.Data is not null)
            {
                Title = response.Data.PageTitle;
                // A new collection is assigned rather than refilling the old one, so SetProperty
                // raises a single change notification and the bound list rebinds once.
                PolicyDetails = new ObservableRangeCollection<PolicyDetails>(response.Data.Content);
            }
        }

        /// <summary>
        /// The PerformDone.
        /// </summary>
        /// <returns>The <see cref="Task"/>.</returns>
        private async Task PerformDone()
            => _ = await NavigationService.NavigateBackAsync();

        /// <summary>
        /// The PerformPolicy.
        /// </summary>
        /// <param name="policyUrl">The policyUrl<see cref="string"/>.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        private async Task PerformPolicy(string policyUrl)
        {
            // Only an absolute URI whose local path ends with the policy file name is opened;
            // empty, relative or other links are ignored without any message.
            if (!string.IsNullOrEmpty(policyUrl) && Uri.TryCreate(policyUrl,
                        UriKind.Absolute, out var uri) && uri.LocalPath.EndsWith(Constants.PolicyFile))
            {
                // The browser is opened through the policy service with the parsed Uri, not the
                // raw string, so the text passed on is the validated form.
                await _policyService.OpenBrowser(uri);
            }
        }
    }
}
