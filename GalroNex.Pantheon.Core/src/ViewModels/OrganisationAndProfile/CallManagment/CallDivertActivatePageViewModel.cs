/*
 * Collects a phone extension, a voice PIN and a centre, then submits them as a telephony
 * assignment through the call divert remote service. On success it opens the phone setup page with
 * the chosen centre. The centre list arrives as a navigation parameter. A single centre is
 * selected automatically and the picker is disabled; otherwise the picker popup reports the choice
 * back through SetCenter. Leaving by back or tab selection after typing something asks for
 * confirmation first, and a flag holds off further leave checks while that popup is open.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.CallDivert;
using GalroNex.Pantheon.Models.Validation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
    public sealed class CallDivertActivatePageViewModel : BaseViewModel
    {
        readonly ICallDivertRemoteService _callDivertRemoteService;
        /// <summary>
        /// Stays null until InitializeAwareAsync finds the centre list parameter; both the picker
        /// command and the picker's item source read it.
        /// </summary>
        IList<CentreInfo> _centres;
        /// <summary>
        /// True only while the leave confirmation popup is showing, so CanNavigateFromAsync refuses
        /// any other navigation attempt made in that time instead of opening a second popup.
        /// </summary>
        bool _navigatingBackManually;
        bool _pickerEnabled;
        
        CentreInfo _selectedCentre;
        string _selectedCentreText;

        /// <summary>
        /// Both inputs get their required rules in the constructor, and Destroy removes their
        /// change handlers.
        /// </summary>
        Validatable<string> _phoneExtension = new Validatable<string>();
        Validatable<string> _fenmetorVoicePin = new Validatable<string>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly IAsyncCommand _goNextCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly IAsyncCommand _centrePickerCommand;
        
        public CallDivertActivatePageViewModel(IBaseService baseService,ICallDivertRemoteService callDivertRemoteService) 
            : base(baseService)
        {
            _callDivertRemoteService = callDivertRemoteService;
            
            // Each input's change handler re-evaluates NextCommand, so the Next button turns on or
            // off as the user types.
            PhoneExtension.AddRule(new RequiredValidationRule<string>() {ValidationMessage = Translator[CallManagementResource.PhoneExtensionIsRequired]});
            PhoneExtension.ValueChanged += OnValueChanged;

            FenmetorVoicePin.AddRule(new RequiredValidationRule<string>() {ValidationMessage = Translator[CallManagementResource.FenmetorPhoneVoicePinIsRequired]});
            FenmetorVoicePin.ValueChanged += OnValueChanged;

            // The Next command can run only when CanNext is true, which needs both inputs valid, a
            // centre selected and no busy state.
            _goNextCommand = new CustomAsyncCommand(DoNextAsync, CanNext);
            _centrePickerCommand = new CustomAsyncCommand(DoCenterPickerAsync);
        }

        /// <summary>
        /// Shared by both inputs; it only asks NextCommand to query CanNext again.
        /// </summary>
        void OnValueChanged(object sender, EventArgs e)
        {
            NextCommand.RaiseCanExecuteChanged();
        }
        
        public Validatable<string> PhoneExtension
        {
            get => _phoneExtension;
            set => SetProperty(ref _phoneExtension, value);
        }
        
        public Validatable<string> FenmetorVoicePin
        {
            get => _fenmetorVoicePin;
            set => SetProperty(ref _fenmetorVoicePin, value);
        }
        
        public CentreInfo SelectedCentre
        {
            get => _selectedCentre;
            set => SetProperty(ref _selectedCentre, value);
        }

        public string SelectedCentreText
        {
            get => _selectedCentreText;
            set =>SetProperty(ref _selectedCentreText,value);
        }

        public bool IsPickerEnabled
        {
            get => _pickerEnabled;
            set => SetProperty(ref _pickerEnabled,value);
        }

        public IAsyncCommand NextCommand => _goNextCommand;

        public IAsyncCommand CentrePickerCommand => _centrePickerCommand;

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden in OnNavigatedToAsync, once the page has been
            // navigated to.
            ShowLoader();
            
            // Without the centre list parameter, _centres stays null, and the picker command would
            // then throw when it reads the count.
            if ((navigationParameters.TryGetValue(ParameterNames.CentreList,
                                   out IEnumerable<CentreInfo> centreInfos)))
            {
                _centres = centreInfos.ToList();

                // With exactly one centre, for example a list holding only one entry, that centre
                // is preselected and its name shown, and the picker stays disabled; two or more
                // centres leave the selection empty until the user picks one.
                if (_centres.Count == 1)
                {
                    IsPickerEnabled = false;
                    SelectedCentre = _centres[0];
                    SelectedCentreText = SelectedCentre.Name;
                }
                else
                {
                    IsPickerEnabled = true;
                }
            }
            
            return base.InitializeAwareAsync(navigationParameters);
        }
        
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            HideLoader();
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {

            // A leave attempt made while the confirmation popup is open is refused outright.
            if (_navigatingBackManually)
            {
                return false;
            }
            
            // The popup appears only when at least one raw input passes the IsValid string check
            // and the user is going back or switching tabs; forward navigation, such as Next to
            // the setup page, skips it.
            if (
                    (PhoneExtension.Value.IsValid() || FenmetorVoicePin.Value.IsValid()) &&
                    (navigationParameters.NavigationMode == NavigationMode.Back ||
                     navigationParameters.NavigationMode == NavigationMode.TabSelection
                    ))
            {
                var dialogNavigationParameters = new NavigationParameters
                {
                    [PopupViewModelParameters.Title] =
                        Translator[CallManagementResource.CanNavigateAwayCallDivertMessage]
                };
                
                // The flag is set before awaiting the popup so that leave checks fired during the
                // await are refused.
                _navigatingBackManually = true;

                var confirmationPopupResult = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel
                    , bool>(dialogNavigationParameters);

                var leaveConfirmation = confirmationPopupResult;
                
                // Cleared after the popup closes; its boolean result decides whether the
                // navigation may go ahead.
                _navigatingBackManually = false;
                
                return leaveConfirmation;
            }
            
            return await base.CanNavigateFromAsync(navigationParameters);
        }
        
        async Task DoNextAsync()
        {
                // Validity is checked again on execution instead of relying only on the command's
                // CanNext gate.
                if ((IsValid()))
                {
                    var telephonyAssignment = new TelephonyAssignment
                    {
                        CentreNumber = SelectedCentre.CentreNumber,
                        PhoneExtension = PhoneExtension.Value,
                        FenmetorVoicePin = FenmetorVoicePin.Value
                    };
                    

                    ShowLoader();
                    
                    // Gives an UnprocessableContent response its own translated message for
                    // ProcessRequest to show.
                    var popupErrorStatus = new Dictionary<ResponseStatus, string>
                    {
                        [ResponseStatus.UnprocessableContent] =
                            Translator[CallManagementResource.UnableToSubmitCallDivertRequest]
                    };
                    
                    var responseData = await ProcessRequest(async () =>
                    {
                        return await _callDivertRemoteService.CreateTelephonyAssignmentAsync(telephonyAssignment);
                    }, popupErrorStatus,true);

                    // The app moves to the setup page only after a successful response; the loader
                    // is hidden after either outcome.
                    if (responseData.IsSuccessful)
                    {
                        var navigationParameters = new NavigationParameters
                        {
                            [KnownNavigationParameters.CentreSelectedName] = SelectedCentre
                        };

                        await NavigationService.NavigateAsync<CallDivertSetupPhonePageViewModel>(navigationParameters);
                    }

                    HideLoader();
                }
        }
        
        async Task DoCenterPickerAsync()
        {
            // With a single centre there is nothing to choose, so the picker is not opened.
            if (_centres.Count == 1) return;

            // The picker takes its items from GetCenterPickerSourceData, labels each one by Name,
            // preselects the current centre and passes the confirmed choice to SetCenter.
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = GetCenterPickerSourceData,
                TitleSelector = center => ((CentreInfo) center).Name,
                SelectedItems = new List<CentreInfo>
                {
                    SelectedCentre
                },
                DataSelectionConfirmed = new Command<CentreInfo>(SetCenter)
            };

            var navigationParameters = new NavigationParameters
            {
                { PopupViewModelParameters.Title, Translator[CallManagementResource.SelectCentre] },
                { nameof(PickerParameters), pickerParameters },
                { nameof(PickerParameters.MultiSelectionEnabled), false }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }
        
        
        bool IsValid()
        {
            // Uses the Validatable rule results together with a selected centre, unlike the raw
            // string check in CanNavigateFromAsync.
            return PhoneExtension.IsValid && FenmetorVoicePin.IsValid && SelectedCentre != null;
        }

        bool CanNext() 
            => !IsBusy && IsValid();
        

        public override void Destroy()
        {
            base.Destroy();
            PhoneExtension.ValueChanged -= OnValueChanged;
            FenmetorVoicePin.ValueChanged -= OnValueChanged;
        }
        
        /// <summary>
        /// Wraps the already loaded centre list in a completed task, so no remote call is made.
        /// </summary>
        Task<ResponseData<IEnumerable>> GetCenterPickerSourceData()
            => Task.FromResult(new ResponseData<IEnumerable>(_centres));
        
        /// <summary>
        /// A new selection can change IsValid, so the Next command's state is raised again after
        /// the centre and its label are updated.
        /// </summary>
        void SetCenter(CentreInfo center)
        {
            SelectedCentre = center;
            SelectedCentreText = SelectedCentre.Name;
            NextCommand.RaiseCanExecuteChanged();
        }
    }
}
