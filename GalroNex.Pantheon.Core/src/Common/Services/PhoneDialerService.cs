/*
 * Opens the phone dialer with a given number, but only on a physical device, and sends any
 * exception to telemetry instead of letting it reach the caller.
 */
using System;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class PhoneDialerService : IPhoneDialerService
    {
        private readonly ITelemetryService telemetryService;
        private readonly IDeviceInfo deviceInfo;
        private readonly IPhoneDialer dialer;

        public PhoneDialerService(ITelemetryService telemetryService, IDeviceInfo deviceInfo, IPhoneDialer phoneDialer)
        {
            this.telemetryService = telemetryService;
            this.deviceInfo = deviceInfo;
            this.dialer = phoneDialer;
        }

        public void Call(string number)
        {
            try
            {
                // On any other device type the call does nothing and reports nothing.
                if (this.deviceInfo.DeviceType == DeviceType.Physical)
                {
                    // Only plain spaces are removed, so "555 0100" becomes "5550100"; other
                    // separators stay, and a null number stays null.
                    number = number?.Replace(" ", string.Empty);
                    this.dialer.Open(number);
                }
            }
            catch (ArgumentNullException e)
            {
                this.telemetryService.TrackError(e);
            }
            catch (FeatureNotSupportedException e)
            {
                this.telemetryService.TrackError(e);
            }
            catch (Exception ex)
            {
                // Every exception ends here or in the two catches above, so Call never throws.
                this.telemetryService.TrackError(ex);
            }
        }
    }
}
