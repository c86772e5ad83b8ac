/*
 * Loads the member's virtual office entitlements and monthly usage from the remote service, and
 * exposes them as bindable properties. Loading happens when the screen is navigated to and again
 * whenever its tab is switched to. Both loads run through the base ProcessRequests as two request
 * delegates. Each delegate assigns its property on the main thread only when its response
 * succeeds, so a failed call leaves the earlier values bound.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.Extensions;
using System.Collections.ObjectModel;
using GalroNex.Pantheon.Models.Models.VirtualOffices;
using Plugin.Calendars.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Core.Common.Constants;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    public class VirtualOfficesViewModel : BaseViewModel, ITabSwitchedToAware
    {
        /// <summary>
        /// End sale type id that marks an entitlement as closed; those entitlements get the
        /// cancellation date label instead of the expiry date label.
        /// </summary>
        private const int VirtualOfficeClosedEndSaleTypeId = 6000;

        private readonly IVirtualOfficesRemoteService _virtualOfficesRemoteService;
        private ObservableCollection<VirtualOfficeEntitlement> _virtualOfficeEntitlements;
        private MembershipUsage _monthlyUsage;

        public ObservableCollection<VirtualOfficeEntitlement> VirtualOfficeEntitlements { get => _virtualOfficeEntitlements; set { SetProperty(ref _virtualOfficeEntitlements, value); } }
        public MembershipUsage MonthlyUsage { get => _monthlyUsage; set { SetProperty(ref _monthlyUsage, value); } }

        public VirtualOfficesViewModel(IBaseService baseService, IVirtualOfficesRemoteService virtualOfficesRemoteService) : base(baseService)
        {
            _virtualOfficesRemoteService = virtualOfficesRemoteService;
        }

        /// <summary>
        /// Runs the base navigation handling before loading; unlike the tab switch path, this path
        /// records no screen view.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            await LoadData(cancellationToken);
        }

        /// <summary>
        /// Telemetry is sent only after LoadData has finished without throwing.
        /// </summary>
        public async Task OnSwitchedTo(CancellationToken cancellationToken = default)
        {
            await LoadData(cancellationToken);
            AnalyticsService.ScreenViewTelemetry(GetType().Name, Translator[StringConstants.OfficesTab]);
        }

        private async Task LoadData(CancellationToken cancellationToken = default)
        {
            // Both request delegates capture the same caller token, so one cancellation reaches
            // both remote calls.
            await ProcessRequests(null, new Func<Task<ResponseData>>[] { () => GetVirtualOfficesEntitlements(cancellationToken), () => GetMonthlyUsage(cancellationToken) }, true, true, false, null);
        }

        private async Task<ResponseData> GetVirtualOfficesEntitlements(CancellationToken cancellationToken = default)
        {
            var cultureInfo = GalroNex.Pantheon.Core.Common.Utils.Translator.Instance.CurrentCultureInfo;

            var virtualOfficesResponse = await _virtualOfficesRemoteService.GetVirtualOfficesEntitlements(true, cancellationToken);
            if (virtualOfficesResponse.IsSuccessful)
            {
                var vos = virtualOfficesResponse.Data?.ToList();
                // A null or empty list leaves VirtualOfficeEntitlements unchanged, so a successful
                // but empty response does not clear items from an earlier load.
                if (vos?.Count() > 0)
                {
                    foreach (var entitlement in vos)
                    {
                        var expiryType = string.Empty;
                        var freeVisitsDisplayText = Translator[StringConstants.VirtualOfficeFreeMeetingsPerMonth];

                        // EndSaleTypeId is cast to int so it can be compared with the numeric
                        // constant; any other value falls through to the expiry date label.
                        if ((int)entitlement.EndSaleTypeId == VirtualOfficeClosedEndSaleTypeId)
                        {
                            expiryType = Translator[StringConstants.CancellationDate];
                        }
                        else
                        {
                            expiryType = Translator[StringConstants.ExpiryDate];
                        }

                        expiryType = expiryType?.Replace(StringConstants.Colon, string.Empty);
                        // Every entitlement needs a ValidTo value, since .Value throws when it is
                        // null. The date is then shortened for the current culture and its digits
                        // are converted with ToArabicNumerals.
                        var date = entitlement.ValidTo.Value.ToShortDateFormat(cultureInfo).ToArabicNumerals(cultureInfo);

                        entitlement.ExpiryText = string.Format(cultureInfo, StringConstants.VirtualOfficeExpireDate, expiryType, date);
                        // The Count placeholder in the translated text is filled with
                        // FreeVisitsPerMonth; for example, 4 puts "4" into the sentence.
                        entitlement.FreeVisitsText = freeVisitsDisplayText.Interpolate(new Dictionary<string, string> { [StringConstants.Count] = entitlement.FreeVisitsPerMonth.ToString() });
                    }
                    // Replacing the whole collection raises one property change for bindings
                    // instead of one per item, and doing it on the main thread keeps UI updates
                    // off the worker thread.
                    await DeviceExtensions.InvokeOnMainThreadAsync(() => VirtualOfficeEntitlements = new ObservableCollection<VirtualOfficeEntitlement>(vos));
                }
            }

            // The response is returned whether or not it succeeded, so ProcessRequests can see the
            // outcome.
            return virtualOfficesResponse;
        }

        private async Task<ResponseData> GetMonthlyUsage(CancellationToken cancellationToken = default)
        {
            var response = await _virtualOfficesRemoteService.GetMonthlyUsage(cancellationToken);
            if (response.IsSuccessful)
            {
                // MonthlyUsage is only replaced on success; otherwise the last loaded usage stays
                // shown.
                await DeviceExtensions.InvokeOnMainThreadAsync(() => { MonthlyUsage = response.Data; });
            }
            return response;
        }
    }
}
