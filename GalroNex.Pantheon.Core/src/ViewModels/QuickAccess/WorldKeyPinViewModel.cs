using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Abstractions.Application;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// World key pin view model
    /// </summary>
    public class WorldKeyPinViewModel : BaseViewModel, ITabSwitchedToAware
    {
        #region Fields and properties

        private readonly IWorldKeyPinRemoteService _worldKeyPinRemoteService;
        private readonly IQrCodeRemoteService _qrCodeRemoteService;

        private string _worldKeyPin;
        /// <summary>
        /// Gets or sets the world key pin.
        /// </summary>
        /// <value>
        /// The world key pin.
        /// </value>
        public string WorldKeyPin
        {
            get
            {
                return _worldKeyPin;
            }
            set
            {
                SetProperty(ref _worldKeyPin, value);
            }
        }

        private ImageSource _qrCode;
        /// <summary>
        /// Gets or sets the QR code.
        /// </summary>
        /// <value>
        /// The QR code.
        /// </value>
        public ImageSource QrCode
        {
            get
            {
                return _qrCode;
            }
            set
            {
                SetProperty(ref _qrCode, value);
            }
        }

        /// <summary>
        /// Gets the world key pin tooltip (Upon Request Only).
        /// </summary>
        /// <value>
        /// The world key pin tooltip.
        /// </value>
        public string WorldKeyPinTooltip => string.Format("{0} ({1})", Translator[I18N.World], Translator[I18N.KeyPinUponRequestOnly]);

        private readonly IAsyncCommand _revealQRCodeCommand;
        /// <summary>
        /// Gets the command that shows the QR code popup.
        /// </summary>
        /// <value>
        /// The command that shows the QR code popup.
        /// </value>
        public IAsyncCommand RevealQRCodeCommand => _revealQRCodeCommand;

        private readonly IAsyncCommand _requestNewPinCommand;
        /// <summary>
        /// Gets the command to request for a new world key pin.
        /// </summary>
        /// <value>
        /// The command to request for a new world key pin.
        /// </value>
        public IAsyncCommand RequestNewPinCommand => _requestNewPinCommand;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WorldKeyPinViewModel"/> class.
        /// </summary>
        /// <param name="baseService">The base service.</param>
        /// <param name="worldKeyPinRemoteService">The world key pin remote service.</param>
        /// <param name="qrCodeRemoteService">The QR code remote service.</param>
        public WorldKeyPinViewModel(IBaseService baseService,
            IWorldKeyPinRemoteService worldKeyPinRemoteService,
            IQrCodeRemoteService qrCodeRemoteService)
            : base(baseService, null)
        {
            _worldKeyPinRemoteService = worldKeyPinRemoteService;
            _qrCodeRemoteService = qrCodeRemoteService;

            _revealQRCodeCommand = new CustomAsyncCommand(this.RevealQRCode);
            _requestNewPinCommand = new CustomAsyncCommand(this.RequestNewPin);
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Called when is navigated to.
        /// </summary>
        /// <param name="navigationParameters">The navigation parameters.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Get the world key pin and its QR code
            await LoadWorldKeyPinAndQrCode(cancellationToken);

            HideLoader();
        }

        #endregion

        #region Requests

        /// <summary>
        /// Gets the world key pin.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        private async Task<ResponseData> GetWorldKeyPin(CancellationToken cancellationToken = default)
        {
            var responseData = await _worldKeyPinRemoteService.GetPrinterPin(cancellationToken);

            if (responseData.IsSuccessful && responseData.Data != null)
            {
                WorldKeyPin = responseData.Data.Pin;
                AnalyticsService.CodePinRequestedOrRevealedSuccessTelemetry(false);
            }

            return responseData;
        }

        /// <summary>
        /// Generates the QR code of the world key pin.
        /// </summary>
        /// <param name="requested">Whether a new pin was requested.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        private async Task<ResponseData> GetQrCode(bool requested = false, CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrEmpty(WorldKeyPin))
            {
                return new ResponseData(200, null);
            }

            var responseData = await _qrCodeRemoteService.GenerateQrCode(WorldKeyPin, cancellationToken);

            if (responseData.IsSuccessful && responseData.Data != null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    var qrCodeData = responseData.Data;
                    QrCode = ImageSource.FromStream(() => new MemoryStream(qrCodeData));
                });

                // Send telemetry
                AnalyticsService.CodeQrRequestedOrRevealedSuccessTelemetry(requested);
            }

            return responseData;
        }

        /// <summary>
        /// Loads the world key pin and its QR code.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        private async Task LoadWorldKeyPinAndQrCode(CancellationToken cancellationToken = default) =>
            await ProcessRequests(
                new Func<Task<ResponseData>>[]
                {
                    () => GetWorldKeyPin(cancellationToken),
                    () => GetQrCode(false, cancellationToken)
                },
                null, true, true, false, null);

        #endregion

        #region Commands

        /// <summary>
        /// Shows the QR code popup.
        /// </summary>
        /// <returns></returns>
        private async Task RevealQRCode()
        {
            var navigationParameters = new NavigationParameters
            {
                [NavigationParametersKeys.Title] = Translator[I18N.WorldKeyPinTitle],
                [NavigationParametersKeys.Message] = Translator[I18N.WorldKeyPinMessage],
                [NavigationParametersKeys.ButtonText] = Translator.Translate(I18N.RequestNewPin, null, LetterCase.Upper),
                [NavigationParametersKeys.WorldKeyPin] = WorldKeyPin,
                [NavigationParametersKeys.CanRequestNewPin] = true
            };

            var worldKeyPin = await PopupService.ShowPopupWithResult<QrCodePopupPageViewModel, string>(navigationParameters);

            // Update the pin if a new one was requested from the popup
            if (!string.IsNullOrEmpty(worldKeyPin))
            {
                WorldKeyPin = worldKeyPin;

                // Update QR code
                ShowLoader();

                await ProcessRequest(
                    () => GetQrCode(true));

                HideLoader();
            }
        }

        /// <summary>
        /// Requests for a new world key pin.
        /// </summary>
        /// <returns></returns>
        private async Task RequestNewPin()
        {
            ShowLoader();

            // Call the API and get the new PIN
            var responseDataPin = await ProcessRequest(
                    () => _worldKeyPinRemoteService.GeneratePrinterPin());

            // If we got an updated world key access pin
            if (responseDataPin.IsSuccessful && responseDataPin.Data != null)
            {
                // Update view
                WorldKeyPin = responseDataPin.Data.Pin;

                // Send telemetry
                AnalyticsService.CodePinRequestedOrRevealedSuccessTelemetry(true);

                // Update QR code
                await ProcessRequest(
                    () => GetQrCode(true));
            }

            HideLoader();
        }

        #endregion

        #region Interface implementations

        /// <summary>
        /// Called when was switched to.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        public async Task OnSwitchedTo(CancellationToken cancellationToken = default)
        {
            // Get the world key pin
            await LoadWorldKeyPinAndQrCode(cancellationToken);

            // Send telemetry
            AnalyticsService.ScreenViewTelemetry(GetType().Name, Translator[I18N.World]);
        }

        #endregion
    }
}
