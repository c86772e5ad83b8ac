/*
 * Toggles a centre's favourite status through a remote service, and changes the caller's list of
 * centre numbers and the centre's IsFavourite flag only when that call succeeds. Adding is refused
 * locally once the list has reached the given maximum, and no remote call is made then. Failures
 * appear as translated error toasts. Each successful change is reported to analytics with the new
 * state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class FavouriteCentresService : IFavouriteCentresService
    {
        private readonly IToastService _toastService;
        private readonly ITranslator _translator;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFavouriteCentresRemoteService _favouriteCentresRemoteService;

        public FavouriteCentresService(IToastService toastService,
                                       ITranslator translator,
                                       IAnalyticsService analyticsService,
                                       IFavouriteCentresRemoteService favouriteCentresRemoteService)
        {
            _toastService = toastService;
            _translator = translator;
            _analyticsService = analyticsService;
            _favouriteCentresRemoteService = favouriteCentresRemoteService;
        }

        /// <summary>
        /// favouriteCentres is changed in place, so the caller's list holds the new contents once
        /// the task completes.
        /// </summary>
        public async Task AddOrRemoveCentreFromFavourites(CentreItemModel centre, List<int> favouriteCentres, int favouriteLocationsMaxNumber)
        {
            // Only adding is capped, never removal. For example, with a maximum of 5 and 5 numbers
            // already in the list, a non-favourite centre gets the error toast and nothing else
            // changes.
            if (!centre.IsFavourite
                && favouriteCentres.Count >= favouriteLocationsMaxNumber)
            {
                _toastService.Error(null, _translator[TextConstants.FavouriteCEntreAlertMessage]);
                return;
            }

            ResponseData result;

            if (centre.IsFavourite)
            {
                result = await _favouriteCentresRemoteService.RemoveCentreFromFavourites(centre.CentreNumber);
            }
            else
            {
                result = await _favouriteCentresRemoteService.AddCentreToFavourites(centre.CentreNumber);
            }

            if (result.IsSuccessful)
            {
                if (centre.IsFavourite)
                {
                    // RemoveAll drops every copy of the number, so a duplicated entry cannot leave
                    // the centre behind.
                    favouriteCentres.RemoveAll(b => b == centre.CentreNumber);
                }
                else
                {
                    favouriteCentres.Add(centre.CentreNumber);
                }

                // The flag is flipped only after the list update, because both branches above read
                // the old value. The telemetry call below therefore receives the new state.
                centre.IsFavourite = !centre.IsFavourite;

                _analyticsService.BookingLocationFavoriteTelemetry(centre.IsFavourite, centre.Name, centre.CentreNumber);

                if (!centre.IsFavourite)
                {
                    await _toastService.HideAllWarningErrorMessages();
                }
            }
            else
            {
                // A Conflict status reuses the same text as the local limit check, and any other
                // failure gets the generic message. In both cases the centre and the list stay
                // unchanged.
                var message = result.Status == ResponseStatus.Conflict
                        ? _translator[TextConstants.FavouriteCEntreAlertMessage]
                        : _translator[TextConstants.SomethingWentWrongMessage];
                _toastService.Error(null, message);
            }
        }
    }
}
