/*
 * Booking navigation and checks: whether navigation may proceed, centre eligibility for virtual
 * office purchase, event space routing by country, and routes to availability, review, amend, CMR
 * and virtual office pages. ShowLoader is a settable callback the host supplies for showing and
 * hiding a loader.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Core.Common.Helpers;
    using GalroNex.Pantheon.Core.Navigation;
    using GalroNex.Pantheon.Models.Models.Booking;
    using GalroNex.Pantheon.Models.Models.Centres;
    using GalroNex.Pantheon.Models.Models.Common;
    using GalroNex.Pantheon.Models.Models.Home;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IMakeBookingCoordinator
    {
        Task<bool> CanNavigate();
        Task<bool> CheckIsCentreAvailableForVOPurchase(Centre centre);
        Task CheckIfEvenetSpaceAvailableAndNavigate(CountryFromIp country);
        /// <summary>
        /// canAddVirtualOffice travels alongside the navigation parameters instead of inside them.
        /// </summary>
        Task NavigateToAddVirtualOffice(NavigationParameters navigationParameters, bool canAddVirtualOffice);
        Task NavigateToAvailabilityPage(Centre centre, CentreAvailabilityRequest availabilityRequest, List<ContactLanguage> contacts, BookingItemModel booking);
        Task NavigateToBookDifferentRoom(Centre centre);
        Task NavigateToCmrAmendBooking(BookingModel bookingModel);
        Task NavigateToCmrBooking(CmrEligibility cmrEligibility, Centre centre);
        Task NavigateToMakeBooking(NavigationParameters navigationParameters);
        /// <summary>
        /// Same inputs as NavigateToAvailabilityPage plus an optional WorkspaceAvailability that
        /// defaults to null.
        /// </summary>
        Task NavigateToReviewPage(Centre centre, CentreAvailabilityRequest availabilityRequest, List<ContactLanguage> contacts, BookingItemModel booking, WorkspaceAvailability workspaceAvailability=null);
        Task ShowNonAdminPopup();

        /// <summary>
        /// Settable by the caller; the bool selects showing or hiding.
        /// </summary>
        Action<bool> ShowLoader { get; set; }
    }
}
