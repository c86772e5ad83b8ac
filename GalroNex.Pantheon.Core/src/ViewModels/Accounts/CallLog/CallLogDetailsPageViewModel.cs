/*
 * Shows one call log entry passed in through navigation. It sets the page title from the entry's
 * start date and takes an optional premium flag.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.CallLog;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog
{
    public class CallLogDetailsPageViewModel : BaseViewModel
    {
        private bool? _isPremium;
        private Models.Models.Accounts.CallLog.CallLog _callLogDetails;

        public CallLogDetailsPageViewModel(IBaseService baseService) : base(baseService)
        {
        }

        public bool? IsPremium
        {
            get => _isPremium;
            set => SetProperty(ref _isPremium, value);
        }
        
        public Models.Models.Accounts.CallLog.CallLog CallLogDetails
        {
            get => _callLogDetails;
            set => SetProperty(ref _callLogDetails, value);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            ShowLoader(isModal: false);

            // The entry is read under the key CallLogItem. A null entry leaves CallLogDetails and
            // Title unchanged.
            if (navigationParameters.TryGetValue(nameof(CallLogModel.CallLogItem), out Models.Models.Accounts.CallLog.CallLog callLogItem))
            {
                if (callLogItem is not null)
                {
                    CallLogDetails = callLogItem;
                    // The title is the start date in long date-and-time form for the translator's
                    // current culture, passed through ToArabicNumerals with that same culture,
                    // then upper-cased.
                    Title = CallLogDetails.StartDate.ToLongDateAndTimeFormat(Translator.CurrentCultureInfo).ToArabicNumerals(Translator.CurrentCultureInfo).ToUpper();
                }
            }

            // IsPremium stays null unless the parameter is present, so bindings can tell a missing
            // value apart from false.
            if (navigationParameters.TryGetValue(nameof(IsPremium), out bool isPremium))
            {
                IsPremium = isPremium;
            }

            // Base navigation runs after both properties are set, and the loader is hidden only
            // after it completes.
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            HideLoader();
        }
    }
}
