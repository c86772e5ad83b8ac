// From the booking page to the search results of the checked centre, with the parameters InventorySearchResultsPageViewModel reads.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Home;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public static class MakeBookingCommonNavigation
    {
        /// <summary>
        /// The request carries the room type, times, people and the chosen room; the results page
        /// opens for the checked centre, and marks it not available when it is not (as
        /// MakeBookingPageViewModel.OtherInitializeAndSetParameters's IsDateTimeEligible lets a new booking go on to the results).
        /// Nothing is opened for an existing booking whose centre is not available, or when cancelled.
        /// </summary>
        public static async Task GotoAvailabilityPageAsync(Page page, IDateTimePickerDialog dateTimePickerDialog,
            BookingItemModel booking, Address centreAddress, CentreAvailability centreAvailability,
            CentreAvailabilityRequest availabilityRequest, string freeVisitsDescription, List<InventoryAvailability> rooms,
            int numberOfPeople, List<ContactLanguage> contactLanguages, string centreInformation, DateTime startTime,
            DateTime endTime, InventoryAvailability selectedRoom, CancellationToken cancellationToken = default)
        {
            if (centreAvailability == null || (!centreAvailability.IsAvailable && booking != null) || cancellationToken.IsCancellationRequested)
            {
                return;
            }

            availabilityRequest.From = startTime;
            availabilityRequest.To = endTime;
            availabilityRequest.NumberOfPeople = numberOfPeople;
            if (selectedRoom != null && selectedRoom.InventoryId != -1)
            {
                availabilityRequest.InventoryId = selectedRoom.InventoryId;
            }

            var centre = centreAvailability.Centre;
            if (centre != null)
            {
                availabilityRequest.Location = new SearchLocation(centre.Latitude, centre.Longitude) { Name = centre.Name };
            }

            var navigationParameters = new NavigationParameters
            {
                { StringConstants.Request, availabilityRequest },
                { StringConstants.BookingItemModel, booking },
                { "SelectedContactLanguages", contactLanguages },
                { StringConstants.CityName, centreAddress?.City ?? centre?.Name }
            };

            await AppContainer.Instance.Resolve<INavigationService>().NavigateAsyncWithLoggedParameters<InventorySearchResultsPageViewModel>(navigationParameters);
        }
    }
}
