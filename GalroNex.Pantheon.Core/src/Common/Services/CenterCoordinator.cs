/*
 * Chooses which page to open for a centre number. Anonymous users and users without the booking
 * permission go straight to the centre details page. Permitted users first trigger a remote check
 * for long-term bookings at that centre: they land on the manage page if any exist and on the
 * details page otherwise. Every destination receives the same parameters, which carry the centre
 * number.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class CenterCoordinator : ICenterCoordinator
    {
        private readonly IAuthService authService;
        private readonly INavigationService navigationService;
        private readonly IBookingRemoteService bookingRemoteService;
        private readonly IUserContext userContext;

        public CenterCoordinator(IAuthService authService, INavigationService navigationService,
            IBookingRemoteService bookingRemoteService, IUserContext userContext)
        {
            this.authService = authService;
            this.navigationService = navigationService;
            this.bookingRemoteService = bookingRemoteService;
            this.userContext = userContext;
        }

        public async Task NavigateToCentreDetails(int centreNumber)
        {
            var navigationParameters = new NavigationParameters { { NavigationParameter.CentreNumber, centreNumber } };

            // Authentication is checked first, so anonymous users never reach the permission
            // lookup or the remote call.
            if (!authService.IsAuthenticated)
            {
                await navigationService.NavigateAsync<CentreDetailsPageViewModel>(navigationParameters);
                return;
            }

            if (!userContext.HasPermission(Permissions.CanMakeBookings))
            {
                await navigationService.NavigateAsync<CentreDetailsPageViewModel>(navigationParameters);
                return;
            }

            var hasAnyLongTermBookingsResponse = await bookingRemoteService.HasAnyLongTermBookings(centreNumber);
            if (!hasAnyLongTermBookingsResponse.IsSuccessful)
            {
                // A failed remote check ends the method without any navigation, so the caller
                // stays on the current page.
                return;
            }

            // Data holds the remote answer; for example, true for centre 42 opens the manage page
            // instead of the details page.
            if (hasAnyLongTermBookingsResponse.Data)
            {
                await navigationService.NavigateAsync<ManageCentrePageViewModel>(navigationParameters);
            }
            else
            {
                await navigationService.NavigateAsync<CentreDetailsPageViewModel>(navigationParameters);
            }
        }
    }
}
