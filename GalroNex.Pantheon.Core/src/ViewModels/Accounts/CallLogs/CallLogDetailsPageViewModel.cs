/*
 * Backs the call log details page by exposing a call log and a premium flag, both taken from the
 * parameters passed on navigation. On arrival it shows the loader and stores the call log only
 * when one is present and not null. It builds the page title from that call log's start date,
 * using the translator's current culture for formatting, numerals and upper-casing. It copies the
 * premium flag if supplied, awaits the base navigation handler, and then hides the loader.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs
{
    public sealed class CallLogDetailsPageViewModel : BaseViewModel
    {
        #region -- Public properties --

        /// <summary>
        /// Stays null until a navigation supplies the premium parameter, so bindings can tell "not
        /// given" apart from false.
        /// </summary>
        private bool? isPremium;
        public bool? IsPremium
        {
            get => isPremium;
            set => SetProperty(ref isPremium, value);
        }

        private Models.Models.Accounts.CallLogs.CallLog callLogDetails;
        public Models.Models.Accounts.CallLogs.CallLog CallLogDetails
        {
            get => callLogDetails;
            set => SetProperty(ref callLogDetails, value);
        }

        #endregion


        #region -- Constructor --

        public CallLogDetailsPageViewModel(IBaseService baseService)
            : base(baseService)
        {
        }

        #endregion


        #region -- Overrides --

        /// <summary>
        /// Both properties are assigned before the base handler is awaited, and the loader stays
        /// visible across that await.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            //Start Loader
            ShowLoader();

            //Check and set CallLog
            if (navigationParameters.TryGetValue(NavigationParameter.CallLog, out Models.Models.Accounts.CallLogs.CallLog callLog) && callLog != null)
            {
                // When no call log is passed, neither this property nor Title is touched, so both
                // keep any earlier values.
                CallLogDetails = callLog;

                //Set title
                Title = CallLogDetails.StartDate.ToLongDateAndTimeFormat(Translator.CurrentCultureInfo).ToArabicNumerals(Translator.CurrentCultureInfo).ToUpper(Translator.CurrentCultureInfo);
            }

            //Check and set flag if premium user
            if (navigationParameters.TryGetValue(NavigationParameter.IsPremium, out bool isPremium))
            {
                IsPremium = isPremium;
            }

            //Call base
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            //Hide loader
            HideLoader();
        }

        #endregion
    }
}
