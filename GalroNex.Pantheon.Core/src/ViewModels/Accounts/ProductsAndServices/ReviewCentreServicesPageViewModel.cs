/*
 * View model for a page that reviews parking products and booking services before their agreements
 * are terminated. On the first navigation it reads the navigation parameters. It groups the
 * parking products into selectable groups and loads the booking services for the chosen products,
 * grouping them by category. The select-all command toggles selection over the terminable parking
 * groups only. The next command sends a termination enquiry for the chosen parking products plus
 * the selected products. It then either hands the enquiry response to the business continuity page
 * or confirms the terminations and opens the end-agreement confirmation page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;

public sealed class ReviewCentreServicesPageViewModel : BaseViewModel
{
    private readonly IAgreementsRemoteService _agreementsRemoteService;
    private readonly IBookingRemoteService _bookingRemoteService;
    private readonly ICommand _selectAllCommand;
    private readonly IAsyncCommand _nextCommand;

    private ObservableCollection<GroupedProducts> _parkings;
    private ObservableCollection<GroupedServiceReservation> _services;
    private ObservableCollection<Product> _selectedProducts;
    private ProductCentreInfo _centreInfo;
    private bool _isLastProduct;
    private string _buttonText;
    private string _orderId;

    public ReviewCentreServicesPageViewModel(IBaseService baseService,
        IAgreementsRemoteService agreementsRemoteService,
        IBookingRemoteService bookingRemoteService)
        : base(baseService, null)
    {
        _agreementsRemoteService = agreementsRemoteService;
        _bookingRemoteService = bookingRemoteService;

        Services = new ObservableCollection<GroupedServiceReservation>();
        Parkings = new ObservableCollection<GroupedProducts>();
        SelectedProducts = new ObservableCollection<Product>();
        CentreInfo = new ProductCentreInfo();
        _selectAllCommand = new Command(OnSelectAll);
        _nextCommand = new CustomAsyncCommand(SendTerminationEnquiry);
    }

    public ICommand SelectAllCommand => _selectAllCommand;

    public IAsyncCommand NextCommand => _nextCommand;

    /// <summary>
    /// Builds a new filtered list from Parkings on every read, so callers that read it twice filter
    /// twice; Parkings is never null after construction because the constructor assigns an empty
    /// collection.
    /// </summary>
    public IEnumerable<GroupedProducts> TerminableParkingGroups => GetTerminableParkingGroups();
    
    /// <summary>
    /// False on the last product, or when no group is terminable; the Parkings and IsLastProduct
    /// setters raise change notifications for it.
    /// </summary>
    public bool IsSelectAllEnabled =>
        !IsLastProduct && !TerminableParkingGroups.IsNullOrEmpty();

    public bool SelectAllParkings
    {
        get
        { 
            // The Any check is needed because All on an empty sequence is true, which would show
            // select-all as checked with nothing to select.
            return TerminableParkingGroups.Any() && TerminableParkingGroups.All(x => x.IsSelected);
        }
        set
        {
            // Clearing only happens when every terminable group is already selected. With three
            // groups and two selected, false does nothing, while true selects all three; with all
            // three selected, false clears them.
            if (TerminableParkingGroups.Any(x => !x.IsSelected) && !value)
            {
                // do nothing;
            }
            else
            {
                foreach (var reviewServiceCentre in TerminableParkingGroups)
                {
                    reviewServiceCentre.IsSelected = value;
                }

                OnPropertyChanged(nameof(SelectAllParkings));
            }
        }
    }

    public ObservableCollection<GroupedServiceReservation> Services
    {
        get { return _services; }
        set { SetProperty(ref _services, value); }
    }

    public ObservableCollection<GroupedProducts> Parkings
    {
        get { return _parkings; }
        set
        {
            SetProperty(ref _parkings, value);
            // TerminableParkingGroups and IsSelectAllEnabled are computed from Parkings, so
            // replacing the collection must announce both explicitly.
            OnPropertyChanged(nameof(TerminableParkingGroups));
            OnPropertyChanged(nameof(IsSelectAllEnabled));
        }
    }

    public ObservableCollection<Product> SelectedProducts
    {
        get { return _selectedProducts; }
        set { SetProperty(ref _selectedProducts, value); }
    }

    public ProductCentreInfo CentreInfo
    {
        get { return _centreInfo; }
        set { SetProperty(ref _centreInfo, value); }
    }

    public bool IsLastProduct
    {
        get { return _isLastProduct; }
        set
        {
            SetProperty(ref _isLastProduct, value);
            OnPropertyChanged(nameof(IsSelectAllEnabled));
        }
    }

    public string ButtonText
    {
        get { return _buttonText; }
        set { SetProperty(ref _buttonText, value); }
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        // Returns early once Initialized is true, so navigating back to the page keeps the loaded
        // data and the user's selections.
        if (Initialized)
        {
            return;
        }

        ShowLoader(false);

        // IsLastProduct must be read before ButtonText and the parking groups, because both depend
        // on it.
        if (navigationParameters.TryGetValue<bool>(Parameters.Navigation.IsLastProduct, out var isLastProduct))
        {
            IsLastProduct = isLastProduct;
        }

        if (navigationParameters.TryGetValue<string>(Parameters.Navigation.OrderId, out var orderId))
        {
            _orderId = orderId;
        }

        ButtonText = IsLastProduct
            ? Translator.Translate(I18NKeys.CONFIRM, null, LetterCase.Upper)
            : Translator.Translate(I18NKeys.NEXT, null, LetterCase.Upper);

        if (navigationParameters.TryGetValue<IEnumerable<Product>>(Parameters.Navigation.SelectedProducts, out var selectedProducts))
        {
            SelectedProducts = new ObservableCollection<Product>(selectedProducts);
        }

        if (navigationParameters.TryGetValue<ProductCentreInfo>(Parameters.Navigation.CentreInfo, out var centreInfo))
        {
            CentreInfo = centreInfo;
        }

        // Products sharing both PriceInfo and StartDate form one group. Five products where three
        // share one price and start and two share another give two groups, with texts built from 3
        // and 2.
        if (navigationParameters.TryGetValue<IEnumerable<Product>>(Parameters.Navigation.ParkingProducts, out var parkingProducts))
        {
            var groupedParkings = parkingProducts.GroupBy(product => new { product.PriceInfo, product.StartDate })
                .Select(grouping => new GroupedProducts
                {
                    Products = grouping.ToList(),
                    CategoryName = GetTerminationEnquiryText(grouping.Count()),
                    PriceInfo = grouping.Key.PriceInfo,
                    StartDate = grouping.Key.StartDate
                }).ToList();

            foreach (var groupedParking in groupedParkings)
            {
                // The handler is attached before IsSelected is set, so the pre-selection on the
                // last product is reported too. Parkings is assigned only afterwards, hence the
                // extra notification below once the new collection is in place.
                groupedParking.IsSelectedChanged += GroupedProducts_IsSelectedChanged;
                groupedParking.IsSelected = IsLastProduct;
            }

            Parkings = new ObservableCollection<GroupedProducts>(groupedParkings);
            OnPropertyChanged(nameof(SelectAllParkings));
        }

        // With no selected products the array is empty and the request is still sent.
        var bookingIds = SelectedProducts.Select(x => x.BookingId).ToArray();

        var result =
            await ProcessRequest(
                () =>
                    _bookingRemoteService.GetBookingServices(bookingIds,
                        cancellationToken));

        // Services keeps its previous (initially empty) collection when the call fails or returns
        // no data.
        if (result.IsSuccessful && !result.Data.IsNullOrEmpty())
        {
            // The category name is taken from the first service in each group, assuming all
            // services sharing a CategoryId carry the same name.
            var groupedServices = result.Data.GroupBy(service => service.CategoryId)
                .Select(grouping => new GroupedServiceReservation
                {
                    Services = grouping.ToList(),
                    CategoryId = grouping.Key,
                    CategoryName = grouping.FirstOrDefault()?.CategoryName
                });

            Services = new ObservableCollection<GroupedServiceReservation>(groupedServices);
        }

        // Hidden whether or not the request succeeded.
        HideLoader();

        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
    }

    private string GetTerminationEnquiryText(int count)
    {
        // The translated template carries a number placeholder, which is replaced by the group's
        // product count.
        string stringTemplate = Translator[I18NKeys.CONFIRM_REVIEW_CENTRES_TERMINATION_TEXT];
        return stringTemplate.Interpolate(new Dictionary<string, string> { [I18NKeys.INTERPOLATOR_NUMBER] = count.ToString() });
    }

    private List<GroupedProducts> GetTerminableParkingGroups()
    {
        return Parkings.Where(x => x.IsTerminable).ToList();
    }

    /// <summary>
    /// Raised when any group's selection changes, so the select-all checkbox re-evaluates whether
    /// all groups are selected.
    /// </summary>
    private void GroupedProducts_IsSelectedChanged(object sender, EventArgs e)
    {
        OnPropertyChanged(nameof(SelectAllParkings));
    }

    private void OnSelectAll()
    {
        // When all terminable groups are selected this clears them; otherwise it selects them all.
        SelectAllParkings = !SelectAllParkings;
    }

    private async Task SendTerminationEnquiry()
    {
        ShowLoader();
        // Product-level IsSelected decides which parking products go out; SelectedProducts are
        // appended with Concat, which keeps any product that appears in both lists.
        var productsToTerminate = Parkings.SelectMany(x => x.Products.Where(y => y.IsSelected))
            .Concat(SelectedProducts).ToList();

        var result =
            await ProcessRequest(() =>
                                     _agreementsRemoteService.TerminateAgreements(productsToTerminate));

        if (result.IsSuccessful)
        {
            var navigationParameters = new NavigationParameters
                                       {
                                           [Parameters.Navigation.CentreInfo] = CentreInfo,
                                           [Parameters.Navigation.SelectedProducts] = SelectedProducts.ToList(),
                                           [Parameters.Navigation.Products] = Parkings
                                               .SelectMany(x => x.Products.Where(y => y.IsSelected)).ToList(),
                                           [Parameters.Navigation.OrderId] = _orderId
                                       };

            // Only on the last product, and only when the response allows waiving, is confirmation
            // skipped. The enquiry response is then passed on for the next page to handle.
            if (IsLastProduct && result.Data.CustomerCanWaive)
            {
                HideLoader();

                navigationParameters.Add(Parameters.Navigation.TerminationEnquiryResponse, result.Data);
                await NavigationService.NavigateAsync<BusinessContinuityPageViewModel>(navigationParameters);
            }
            else
            {
                // Confirms the enquiries returned by the first call; it navigates only when this
                // succeeds and its data is true, otherwise the user stays on this page.
                var terminationConfirmationResult = await ProcessRequest(() =>
                                                                   _agreementsRemoteService
                                                                       .ConfirmAgreementsTerminations(result.Data.TerminationEnquiries));

                HideLoader();
                
                if (terminationConfirmationResult.IsSuccessful && terminationConfirmationResult.Data)
                {
                    await NavigationService.NavigateAsync<EndAgreementConfirmationPageViewModel>(navigationParameters);
                }
            }
        }
        else
        {
            // A failed enquiry leaves the page and its selections unchanged apart from hiding the
            // loader.
            HideLoader();
        }
    }
}
