/*
 * Shows the call divert intro page and passes the centre list it received on to the activate page.
 * The list is read from the incoming navigation parameters in InitializeAwareAsync and kept in
 * _centres. The add command later forwards it under the same parameter name. The loader is shown
 * during initialisation and hidden once navigation to the page completes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Models.Models.CallDivert;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
    public sealed class CallDivertIntroPageViewModel : BaseViewModel
    {
        #region -- Private properties --

        /// <summary>
        /// Holds the centre list received at initialisation and is forwarded unchanged. It stays at
        /// its default if InitializeAwareAsync has not run.
        /// </summary>
        private IEnumerable<CentreInfo> _centres;

        #endregion

        #region -- Public properties --

        public IAsyncCommand AddNewCallDivertCommand => _addNewCallDivertCommand;

        #endregion

        #region -- Private helpers --

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _addNewCallDivertCommand;

        #endregion

        #region -- Constructor --

        public CallDivertIntroPageViewModel(IBaseService baseService) : base(baseService)
        {
            // The command is built once here and exposed read-only through
            // AddNewCallDivertCommand.
            _addNewCallDivertCommand = new CustomAsyncCommand(OnAddNewCallDivertCommandAsync);
        }

        #endregion

        #region -- Overrides --

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden in OnNavigatedToAsync, so it covers the time from
            // initialisation until the page appears.
            ShowLoader();
            navigationParameters.TryGetValue(ParameterNames.CentreList, out _centres);
            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            HideLoader();
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        #endregion

        #region -- Private helpers --

        private async Task OnAddNewCallDivertCommandAsync()
        {
            var navParams = new NavigationParameters
            {
                { ParameterNames.CentreList, _centres }
            };

            await NavigationService.NavigateAsync<CallDivertActivatePageViewModel>(navParams);
        }

        #endregion
    }
}
