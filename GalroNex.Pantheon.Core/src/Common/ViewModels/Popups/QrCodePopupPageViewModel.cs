/*
 * Shows a QR code image that a remote service builds from a code string, can show a PIN next to
 * it, and hands back the displayed PIN as the popup's string result. InitializeAwareAsync copies
 * optional navigation parameters into state. OnNavigatedToAsync then requests the first QR code
 * from the stored PIN and starts the countdown. RequestQrCodeCommand stops the countdown, may
 * fetch a fresh PIN, regenerates the QR code and restarts the countdown, while
 * CountdownExpiredCommand dismisses. The methods share _correctPinCode, IsPinCodeVisible and
 * _dismissTime.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using TaskExtensions = GalroNex.Pantheon.Core.Abstractions.Application.TaskExtensions;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

public sealed class QrCodePopupPageViewModel : BasePopupViewModel<string>, IInitializeAwareAsync
{
    #region QrCode
    /// <summary>
    /// Thirty-second countdown length, exposed as a public static value so it can be read without
    /// an instance.
    /// </summary>
    public static readonly TimeSpan TimerTime = TimeSpan.FromSeconds(30);

    private readonly IQrCodeRemoteService _qrCodeRemoteService;
    private readonly IWorldKeyPinRemoteService _worldKeyPinRemoteService;

    /// <summary>
    /// The PIN that gets encoded into the QR code, taken from navigation parameters or from
    /// GeneratePrinterPin; PinCode only receives it after a QR request succeeds.
    /// </summary>
    private string _correctPinCode;
    private string _requestHelpText;
    private string _requestButtonText;
    private ImageSource _qrCode;

    private bool _isMessageVisible = false;
    private string _message;
    /// <summary>
    /// Set once from navigation parameters; StartCountdownAsync does nothing unless it is true.
    /// </summary>
    private bool _dismissTime = false;
    private bool _isPinCodeVisible = false;
    private string _pinCode;
    /// <summary>
    /// Set false before a manual request and true afterwards, so a bound countdown sees a
    /// false-then-true sequence for each new code.
    /// </summary>
    private bool _isCountDownStarted = false;
    private bool _isTimerEnabled = false;
    private bool _isButtonRequestQRVisible = true;

    public QrCodePopupPageViewModel(
        IBaseService baseService,
        IQrCodeRemoteService qrCodeRemoteService,
        IWorldKeyPinRemoteService worldKeyPinRemoteService)
    : base(baseService)
    {
        _qrCodeRemoteService = qrCodeRemoteService;
        _worldKeyPinRemoteService = worldKeyPinRemoteService;

        // Both commands wrap private methods; the request command uses the parameterless overload,
        // which marks telemetry as user-requested.
        RequestQrCodeCommand = new CustomAsyncCommand(() => RequestQrCodeAsync());
        CountdownExpiredCommand = new CustomAsyncCommand(() => PerformCountdownExpiredAsync());
    }
    public IAsyncCommand RequestQrCodeCommand { get; }
    public IAsyncCommand CountdownExpiredCommand { get; }

    public ImageSource QrCode
    {
        get => _qrCode;
        set => SetProperty(ref _qrCode, value);
    }
    public bool IsMessageVisible
    {
        get => _isMessageVisible;
        set => SetProperty(ref _isMessageVisible, value);
    }
    public string Message
    {
        get => _message;
        set => SetProperty(ref _message, value);
    }
    public string RequestHelpText
    {
        get => _requestHelpText;
        set => SetProperty(ref _requestHelpText, value);
    }
    public string RequestButtonText
    {
        get => _requestButtonText;
        set => SetProperty(ref _requestButtonText, value);
    }
    public bool IsPinCodeVisible
    {
        get => _isPinCodeVisible;
        set => SetProperty(ref _isPinCodeVisible, value);
    }
    public string PinCode
    {
        get => _pinCode;
        set => SetProperty(ref _pinCode, value);
    }
    public bool IsTimerEnabled
    {
        get => _isTimerEnabled;
        set => SetProperty(ref _isTimerEnabled, value);
    }
    public bool IsCountDownStarted
    {
        get => _isCountDownStarted;
        set => SetProperty(ref _isCountDownStarted, value);
    }
    public bool IsButtonRequestQRVisible
    {
        get => _isButtonRequestQRVisible;
        set => SetProperty(ref _isButtonRequestQRVisible, value);
    }

    /// <summary>
    /// Every key is optional, and a missing key leaves the field's default. The loader shown here
    /// stays up until the first QR request in OnNavigatedToAsync hides it.
    /// </summary>
    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        await base.InitializeAwareAsync(navigationParameters);

        ShowLoader();

        if (navigationParameters.TryGetValue(NavigationParameterKeys.Title, out string title))
        {
            // Upper-cased with the translator's current culture, not the thread culture.
            Title = title.ToUpper(Translator.CurrentCultureInfo);
        }

        if (navigationParameters.TryGetValue(NavigationParameterKeys.ShowMessage, out bool isMessageVisible))
        {
            IsMessageVisible = isMessageVisible;
        }

        if (navigationParameters.TryGetValue(NavigationParameterKeys.Message, out string message))
        {
            Message = message;
        }

        if (navigationParameters.TryGetValue(NavigationParameterKeys.RequestHelpText, out string requestHelpText))
        {
            RequestHelpText = requestHelpText;
        }

        if (navigationParameters.TryGetValue(NavigationParameterKeys.RequestButtonText, out string requestButtonText))
        {
            RequestButtonText = requestButtonText;
        }

        if (navigationParameters.TryGetValue(NavigationParameterKeys.DismissTime, out bool dismissTime))
        {
            _dismissTime = dismissTime;
            // Kept both in a private field, which gates the countdown, and in a bindable property.
            IsTimerEnabled = _dismissTime;
        }

        if (navigationParameters.TryGetValue(NavigationParameterKeys.IsPinCodeVisible, out bool isPinCodeVisible))
        {
            IsPinCodeVisible = isPinCodeVisible;
        }

        if (navigationParameters.TryGetValue(NavigationParameterKeys.PinCode, out string pinCode))
        {
            PinCode = pinCode;
        }

        // Used by OnNavigatedToAsync for the first QR code, before any PIN is fetched.
        if (navigationParameters.TryGetValue(NavigationParameterKeys.CorrectPinCode, out string correctPinCode))
        {
            _correctPinCode = correctPinCode;
        }

        if (navigationParameters.TryGetValue(NavigationParameterKeys.IsButtonRequestQRVisible, out bool isButtonRequestQRVisible))
        {
            IsButtonRequestQRVisible = isButtonRequestQRVisible;
        }
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, System.Threading.CancellationToken cancellationToken = default)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

        // Awaited first, so the countdown only starts after the image has loaded or the request
        // has failed; false records this as an automatic display.
        await RequestQrCodeAsync(_correctPinCode, false);

        TaskExtensions.FireAndForgetSafeAsync(StartCountdownAsync());
    }

    private async Task RequestQrCodeAsync()
    {
        // Fire-and-forget on the main thread; it clears IsCountDownStarted without waiting.
        TaskExtensions.FireAndForgetSafeAsync(GeneratePinCodeAsync());

        if (IsPinCodeVisible)
        {
            ShowLoader(true);
            var response = await _worldKeyPinRemoteService.GeneratePrinterPin();
            // With no PIN data, the method hides the loader and returns early: the QR code is not
            // regenerated and the countdown is not restarted.
            if (response?.Data == null)
            {
                HideLoader();
                return;
            }
            _correctPinCode = response.Data.Pin;
            AnalyticsService.CodePinRequestedOrRevealedSuccessTelemetry(true);
        }

        await RequestQrCodeAsync(_correctPinCode, true);

        TaskExtensions.FireAndForgetSafeAsync(StartCountdownAsync());
    }
    private async Task RequestQrCodeAsync(string dataCode, bool wasRequested = false)
    {
        // A visible PIN is encoded as is. Otherwise Unix seconds are appended; for example, "AB"
        // at 1000 seconds gives "AB1000". A null dataCode gives just the seconds.
        string codeRequest = IsPinCodeVisible ? dataCode : $"{dataCode}{DateTimeOffset.Now.ToUnixTimeSeconds()}";

        var responseGenerateQr = await ProcessRequest(() => _qrCodeRemoteService.GenerateQrCode(codeRequest));
        // On failure the previous image stays, no telemetry is sent, and the loader is still
        // hidden below.
        if (responseGenerateQr.IsSuccessful)
        {
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                var imageStream = new MemoryStream(responseGenerateQr.Data);
                // The factory returns the single stream built from the response bytes.
                QrCode = ImageSource.FromStream(() => { return imageStream; });

                // PinCode is updated only after a successful QR response, so the shown PIN matches
                // the shown code.
                if (IsPinCodeVisible)
                {
                    PinCode = _correctPinCode;
                }
            });

            AnalyticsService.CodeQrRequestedOrRevealedSuccessTelemetry(wasRequested);
        }

        // Runs on both success and failure, closing whichever loader was opened before the
        // request.
        HideLoader();
    }

    /// <summary>
    /// Switched to the main thread because IsCountDownStarted is bound to the view.
    /// </summary>
    private async Task StartCountdownAsync()
    {
        if (_dismissTime)
        {
            await DeviceExtensions.InvokeOnMainThreadAsync(() => IsCountDownStarted = true);
        }
    }

    private async Task PerformCountdownExpiredAsync()
    {
        // Cleared before dismissing, so the countdown flag does not stay set after expiry.
        IsCountDownStarted = false;
        await Dismiss();
    }

    private async Task GeneratePinCodeAsync()
    {
        await DeviceExtensions.InvokeOnMainThreadAsync(() => IsCountDownStarted = false);
    }

    /// <summary>
    /// Completes the popup with the currently displayed PinCode as its result, which is null if
    /// none was ever set. The work is synchronous, so it returns a completed task.
    /// </summary>
    protected override Task Dismiss()
    {
        TrySetResult(PinCode);
        return Task.CompletedTask;
    }
    #endregion
}
