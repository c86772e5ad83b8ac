/*
 * Handles the booking page's search box: choosing a suggestion, editing the search text and
 * picking a booking date. A selected item is matched by type, and each type stores different
 * fields. After a selection or a text change, exy is recomputed from
 * CanExecuteCheckAvailabilityCommand so it reflects the latest state. The date picker depends on
 * exh, which each selection resets to null.
 */
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Base;
using GalroNex.Pantheon.Core.Common.Commands.Base;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Search;
using GalroNex.Pantheon.Models.ViewModels;
using MoneyFormatter;
using Plugin.Calendars.Abstractions;
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Models.People;
using GalroNex.Pantheon.Models.Models.Search.Offers;
using GalroNex.Pantheon.Models.Models.Search.Query;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class MakeBookingPageViewModel : BaseViewModel, IDeepLinkAware, IResumable
    {
        private async Task OnSuggestionSelectedAsync(object selectedItem)
        {
            // Cleared before either branch runs; while exh stays null, PickBookingDateAsync starts
            // from the local date.
            exh = null;

            if (selectedItem is CentreLocation location)
            {
                exr = location;
                // exr and exp are kept exclusive: each branch nulls the other's field.
                exp = null;
                exq = SearchWithSuggestionsContext.Text;
                HasLto = false;
                F();
            }

            // A separate if rather than else; an item of neither type only clears exh and
            // refreshes exy.
            if (selectedItem is CentreSuggestion suggestion)
            {
                exp = suggestion.CentreNumber;
                exq = suggestion.CentreName;
                exr = null;

                // D completes before A gets the centre number just stored; ConfigureAwait(false)
                // lets the remaining lines run off the captured context.
                await D().ConfigureAwait(false);
                await A(exp.Value).ConfigureAwait(false);
            }

            exy = CanExecuteCheckAvailabilityCommand();
        }

        private async Task OnSearchTextChangedAsync()
        {
            // B runs only for null or empty text, but exy is refreshed on every change.
            if (SearchWithSuggestionsContext.Text.IsNullOrEmpty())
            {
                await B();
            }

            exy = CanExecuteCheckAvailabilityCommand();

            OnPropertyChanged(nameof(ExecuteClearSearchCommand));
        }

        private async Task<DateTime?> PickBookingDateAsync()
        {
            var start = new DateTimeOffset(DateTime.Today);

            if (exh != null)
            {
                // Example: at local UTC+10 with exh.UtcOffset +2, midnight local becomes 14:00 UTC
                // the previous day, then 16:00 at +2.
                start = new DateTimeOffset(DateTime.Today.ToUniversalTime()).ToOffset(exh.UtcOffset);
            }

            // The selectable range runs from start.DateTime to one year later.
            return await this.exb
                .PickDateWithDayName(
                    Translator[Constants.BookingDateLabel],
                    Translator[Constants.PromptSelectBookingDate],
                    default,
                    StartTime,
                    start.DateTime,
                    start.DateTime.AddYears(1));
        }
    }
}
