/*
 * Shows the outcome of a call divert and offers a way back to the profile. InitializeAwareAsync
 * builds the message from a Divert navigation parameter, using one template when the divert has no
 * destination value and another when it has one. Arriving on the page trims the navigation stack
 * back to the profile page, so the return command's back navigation ends there.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.CallDivert;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
    public sealed class CallDivertConfirmationPageViewModel : BaseViewModel
    {
        string _callDivertMessage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly IAsyncCommand _returnToProfileCommand;

        public CallDivertConfirmationPageViewModel(IBaseService baseService) : base(baseService)
        {

            _returnToProfileCommand = new CustomAsyncCommand(DoReturnToProfileAsync);
        }

        public string CallDivertMessage
        {
            get => _callDivertMessage;
            set => SetProperty(ref _callDivertMessage,value);
        }

        public IAsyncCommand ReturnToProfileCommand => _returnToProfileCommand;

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();
            // Without a Divert parameter the message is left unset, though the loader is still
            // shown and later hidden.
            if (navigationParameters.TryGetValue(nameof(Divert), out Divert divert))
            {
                var phoneDescription = GetCallDivertPhoneType(divert.Type);

                // nameof gives the placeholder keys "phoneDescription" and "Value"; the
                // destination template also gets a "SubType" key set to an empty string.
                CallDivertMessage = divert.Value == null
                    ? Translator[CallManagementResource.CallDivertWasSuccessful].Interpolate(new Dictionary<string, string>()
                    {
                        {nameof(phoneDescription), phoneDescription},
                    })
                    : Translator[CallManagementResource.CallDivertWasSuccessfulWithDestination].Interpolate(new Dictionary<string, string>()
                    {
                        {nameof(phoneDescription), phoneDescription},
                        {"SubType", string.Empty},
                        {nameof(divert.Value), divert.Value}
                    });

            }
            return base.InitializeAwareAsync(navigationParameters);
        }

        public override Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Trimming runs on arrival, so the page that started the divert is already gone before
            // the user returns.
            NavigationService.RemoveFromStackTill<MyProfilePageViewModel>();
            HideLoader();
            return base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }
        
        async Task DoReturnToProfileAsync()
        {
            var navigationParameters = new NavigationParameters()
            {
                [PopupViewModelParameters.Dismiss] = true
            };
            
            await NavigationService.NavigateBackAsync(navigationParameters);
        }
        
        private string GetCallDivertPhoneType(CallDivertPhoneType type)
        {
            // The enum's integer value is formatted into the CallDivertPhoneType key, so each
            // phone type is looked up under its own resource key.
            string phoneType = Translator[string.Format(CallManagementResource.CallDivertPhoneType,(int)type)];

            return phoneType;
        }
    }
}
