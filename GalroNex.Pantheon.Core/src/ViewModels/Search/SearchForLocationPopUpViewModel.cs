/*
 * A popup view model for a centre: a closing callback is taken from the navigation parameters, and
 * the details command awaits Dismiss and then runs that callback. The callback is captured before
 * the base navigation handler runs. The refresh step can replace the centre model through an
 * optional delegate keyed by CentreNumber, then clears the loading flag.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using GalroNex.Pantheon.Core.Common.Extensions;
    using GalroNex.Pantheon.Core.Common.Utils;
    using GalroNex.Pantheon.Core.Common.Managers;
    using GalroNex.Pantheon.Core.Common.Abstractions;
    using GalroNex.Pantheon.Core.Navigation;
    using GalroNex.Pantheon.Models.Models.Home;
    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.CommunityToolkit.UI.Views;

    public sealed class SearchForLocationPopUpViewModel
        : BaseSearchPopUpViewModel
    {
        /// <summary>
        /// Set only when navigation supplies the ClosingPopupAction parameter; otherwise it stays
        /// null.
        /// </summary>
        private Func<Task> _openHomeScreenWith;

        public IAsyncCommand OpenDetailsCommand { get; }

        public SearchForLocationPopUpViewModel(IBaseService baseService)
            : base(baseService)
        {
            // Holds an empty model until UpdateDataIfNeeded can replace it.
            CentreItemModel = new CentreItemModel();
            OpenDetailsCommand = new CustomAsyncCommand(OpenDetailsAsync);
        }

        public override async Task OnNavigatedToAsync(
            INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            // When the parameter is absent, any callback stored earlier is kept.
            if (navigationParameters.TryGetValue(
                NavigationParametersConstants.ClosingPopupAction,
                out Func<Task> openHomeScreenWith))
            { _openHomeScreenWith = openHomeScreenWith; }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        private async Task OpenDetailsAsync()
        {
            // Dismiss is awaited first, so the callback starts only after it completes.
            await Dismiss();
            await _openHomeScreenWith();
        }

        protected override async Task UpdateDataIfNeeded()
        {
            // Without a delegate, the current model is kept and only the loading flag changes.
            if (UpdateDetailsInformationOnCentrePopUp is not null)
            { CentreItemModel = await UpdateDetailsInformationOnCentrePopUp(CentreNumber); }

            IsShowDataLoading = false;
        }
    }
}
