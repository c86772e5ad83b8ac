/*
 * Runs a booking-cancellation screen in two phases. When the page is reached with a booking in the
 * navigation parameters, it asks the booking service for a cancellation quote. It then stores the
 * returned cancellation id and fee, and derives a total from the fee plus any services still to
 * pay. The confirm command sends that id back. On a confirmed result it logs a refund to
 * analytics, navigates back with the confirmed status and fee, and shows a toast for a free or a
 * paid cancellation. A separate command fetches the booking terms link and opens it in the
 * browser.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking;

public sealed class CancelBookingPageViewModel : BaseViewModel
{
    private readonly IBookingRemoteService _bookingRemoteService;
    private readonly IPoliciesRemoteService _policiesRemoteService;
    /// <summary>
    /// A single request object created once in the constructor; OnNavigatedToAsync overwrites its
    /// BookingId and CancellationDate before each quote request.
    /// </summary>
    private readonly BookingCancellationDto _cancelBooking;
    private BookingModel _bookingModel;
    private string _cancellationId;
    private Price _cancellationPrice;
    private Price _servicesPrice;
    private Price _cancellationTotal;
    private string _cancellationTermsUrl;
    private bool _isServicesAvailable;

    public CancelBookingPageViewModel(IBaseService baseService,
        IBookingRemoteService bookingRemoteService,
        IPoliciesRemoteService policiesRemoteService) : base(baseService)
    {
        _bookingRemoteService = bookingRemoteService;
        _policiesRemoteService = policiesRemoteService;
        HasBottomNavigationBar = false;

        _cancelBooking = new BookingCancellationDto();

        // The can-execute check is only re-read when RaiseCanExecuteChanged is called, which the
        // CancellationId setter does.
        ConfirmCancelBookingCommand = new CustomAsyncCommand(async () => await OnConfirmCancelBooking(),
            () => CanExecuteConfirmCancelBookingCommand);

        OpenCancellationPolicyCommand = new CustomAsyncCommand(async () => await OnOpenCancellationPolicy());
    }

    /// <summary>
    /// Before the quote arrives CancellationId is null, so this is false and the confirm button
    /// stays disabled.
    /// </summary>
    public bool CanExecuteConfirmCancelBookingCommand => !IsBusy && !CancellationId.IsNullOrEmpty();

    public string BookingId { get; set; }

    public BookingModel BookingModel
    {
        get => _bookingModel;
        set
        {
            // PeopleText is computed from BookingModel and has no setter of its own, so its change
            // must be raised here by hand.
            SetProperty(ref _bookingModel, value);
            OnPropertyChanged(nameof(PeopleText));
        }
    }

    public Price CancellationPrice
    {
        get => _cancellationPrice;
        set => SetProperty(ref _cancellationPrice, value);
    }

    public Price ServicesPrice
    {
        get => _servicesPrice;
        set => SetProperty(ref _servicesPrice, value);
    }

    public Price CancellationTotal
    {
        get => _cancellationTotal;
        set => SetProperty(ref _cancellationTotal, value);
    }

    public string CancellationTermsUrl
    {
        get => _cancellationTermsUrl;
        set => SetProperty(ref _cancellationTermsUrl, value);
    }

    public string CancellationId
    {
        get => _cancellationId;
        set
        {
            SetProperty(ref _cancellationId, value);
            // Raised after SetProperty so the command reads the new id; it is posted to the main
            // thread and not awaited, so the setter returns at once.
            RaiseConfirmCancelBookingCommand();
        }
    }

    public bool IsServicesAvailable
    {
        get => _isServicesAvailable;
        set => SetProperty(ref _isServicesAvailable, value);
    }

    /// <summary>
    /// The page binds before the booking arrives, so a missing booking gives the plural label;
    /// exactly one occupant gives the singular label.
    /// </summary>
    public string PeopleText => BookingModel?.NumberOfOccupants == 1
        ? Translator[StringResources.label_Person]
        : Translator[StringResources.label_People];

    public IAsyncCommand ConfirmCancelBookingCommand { get; set; }

    public IAsyncCommand OpenCancellationPolicyCommand { get; set; }

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        // The loader shown here is hidden at the end of OnNavigatedToAsync, whether or not a
        // booking parameter was present.
        ShowLoader();

        await base.InitializeAwareAsync(navigationParameters);
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

        // Without a booking parameter no quote is requested, CancellationId stays null and
        // confirming is never enabled.
        if (navigationParameters.TryGetValue(NavigationConstants.BookingParam, out BookingModel bookingModel))
        {
            _cancelBooking.BookingId = bookingModel.Id;
            _cancelBooking.CancellationDate = DateTime.UtcNow;

            await OnConfirmCancelBooking(_cancelBooking, bookingModel, cancellationToken);
        }

        HideLoader();
    }

    private async Task OnConfirmCancelBooking(BookingCancellationDto cancelBooking, BookingModel bookingModel,
        CancellationToken cancellationToken = default)
    {
        BookingModel = bookingModel;

        var cancelBookingResponse = await _bookingRemoteService.RequestBookingCancellation(cancelBooking, cancellationToken);

        // Matches only a non-null response whose Data is non-null; otherwise every price and id
        // keeps its earlier value.
        if (cancelBookingResponse is {Data: { }})
        {
            BookingId = cancelBookingResponse.Data.BookingId.ToString();
            CancellationId = cancelBookingResponse.Data.Id;
            CancellationPrice = cancelBookingResponse.Data.Fee;
            // The fee object from the response is used as is, and gains its formatted text in
            // place.
            CancellationPrice.AmountExTaxFormatted =
                CancellationPrice.AmountExTax.ToPriceFormat(CancellationPrice.Currency, Translator);

            // A null services price counts as zero, so services are shown only for a nonzero
            // amount; for example, null or 0 leaves IsServicesAvailable false.
            if ((cancelBookingResponse.Data.ServicesToPayPrice?.AmountExTax ?? decimal.Zero) != decimal.Zero)
            {
                IsServicesAvailable = true;
                ServicesPrice = cancelBookingResponse.Data.ServicesToPayPrice;
                ServicesPrice.AmountExTaxFormatted =
                    ServicesPrice.AmountExTax.ToPriceFormat(ServicesPrice.Currency, Translator);
            }

            // ServicesFee stays null when ServicesToPayPrice is null; the total then counts services
            // as zero.
            CancellationPrice.ServicesFee = cancelBookingResponse.Data.ServicesToPayPrice?.AmountExTax;
            // The total takes the fee's currency. For example, a fee of 50 and services of 20 give
            // 70, and a fee of 50 with no services price gives 50.
            CancellationTotal = new Price
            {
                AmountExTax = CancellationPrice.AmountExTax + CancellationPrice.ServicesFee.GetValueOrDefault(),
                Currency = CancellationPrice.Currency
            };
            CancellationTotal.AmountExTaxFormatted =
                CancellationTotal.AmountExTax.ToPriceFormat(CancellationTotal.Currency, Translator);
        }
    }

    private async Task OnConfirmCancelBooking()
    {
        ShowLoader();
        // The loader is hidden before the result is inspected, so it clears on both success and
        // failure.
        var cancelBookingResponse =
            await ProcessRequest(() => _bookingRemoteService.ConfirmCancelBooking(CancellationId));
        HideLoader();

        // Both the success flag and the confirmed flag must be true; in any other case the page
        // stays open and nothing further happens here.
        if (cancelBookingResponse is {IsSuccessful: true, Data.IsCancellationConfirmed: true})
        {
            // The refund is logged from BookingModel before navigating back.
            LogRefund();

            var navigationParameters = new NavigationParameters
            {
                {NavigationConstants.BookingSaleStatusParam, SaleStatus.ConfirmedCancellation},
                {NavigationConstants.BookingCancellationPriceParam, CancellationPrice}
            };

            // The previous page receives the confirmed-cancellation status and the fee object
            // filled in by the quote.
            await NavigationService.NavigateBackAsync(navigationParameters);

            // A zero fee picks the free-cancellation message; the toast is shown on the main
            // thread after navigation completes.
            if (CancellationPrice.AmountExTax == decimal.Zero)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    ToastService.Success(null, Translator[StringResources.message_BookingCancelledFree]);
                });
            }
            else
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    ToastService.Success(null, Translator[StringResources.message_BookingCancelled]);
                });
            }
        }
    }

    private async Task OnOpenCancellationPolicy()
    {
        // The link is fetched again on every tap rather than cached.
        await GetCancellationTermsLink();

        if (!string.IsNullOrEmpty(CancellationTermsUrl))
        {
            await Browser.OpenAsync(CancellationTermsUrl);
        }
    }

    /// <summary>
    /// Stores and returns the link's href, or returns null when no policy comes back. In that case
    /// CancellationTermsUrl keeps any earlier value, so OnOpenCancellationPolicy may still open an
    /// earlier link.
    /// </summary>
    public async Task<string> GetCancellationTermsLink()
    {
        var bookingTermsPolicy = await _policiesRemoteService.GetBookingTermsLink();

        if (bookingTermsPolicy is not null)
        {
            CancellationTermsUrl = bookingTermsPolicy.href;

            return CancellationTermsUrl;
        }

        return null;
    }

    private void RaiseConfirmCancelBookingCommand()
    {
        // Runs on the main thread without waiting, so callers on any thread return immediately.
        DeviceExtensions.InvokeOnMainThreadAndForget(() => ConfirmCancelBookingCommand.RaiseCanExecuteChanged());
    }

    private void LogRefund()
    {
        // Stays null when no booking was loaded, and RefundTelemetry is then called with null.
        EcommerceDataTelemetryModel ecommerceData = null;

        if (BookingModel is not null)
        {
            // Maps booking fields into the e-commerce record. Shipping is fixed at "0" and
            // Quantity is the number of booked services; for example, two booked services give 2.
            ecommerceData = new EcommerceDataTelemetryModel
            {
                TransactionId = BookingModel.Id,
                Tax = BookingModel.Price.Tax.ToString(),
                Value = BookingModel.Price.TotalPrice,
                Shipping = "0",
                Currency = BookingModel.Price.Currency.Id,
                ItemId = BookingModel.ProductTypeId.ToString(),
                ItemName = BookingModel.WorkspaceName,
                ItemBrand = BookingModel.InventoryId.ToString(),
                Affiliation = BookingModel.Id,
                ItemCategory = BookingModel.RoomConfigurationId.ToString(),
                ItemCategory2 = BookingModel.Centre.Name,
                ItemCategory3 = BookingModel.PurchaseOrderReference,
                ItemCategory4 = BookingModel.ProductTypeId.ToString(),
                ItemCategory5 = BookingModel.WorkspaceName,
                Price = BookingModel.Price.UnitPrice,
                Quantity = BookingModel.Services.BookedServices.Count
            };
        }

        AnalyticsService.RefundTelemetry(ecommerceData);
    }
}
