/*
 * Lists the workspaces free at a centre for a booking request and lets the user pick one before
 * going on to review. Navigation parameters supply the centre, request, template booking and
 * centre types: on first arrival through InitializeAwareAsync, or on restore through Resume.
 * Availability is then fetched; each price and title is formatted, the Workspaces contents are
 * replaced and the first entry is selected. Review hands the stored values and the chosen item to
 * the booking coordinator. SaveState packs the same values so that Resume can rebuild the page and
 * reselect the saved workspace.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Home.Models;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Models.Models.Centres;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms.Internals;
using static GalroNex.Pantheon.Core.ViewModels.PageNavMap;

namespace GalroNex.Pantheon.Core.Availability
{
    public class SelectWorkspaceViewModel : BaseViewModel, IResumable
    {
        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IMakeBookingCoordinator _makeBookingCoordinator;
        /// <summary>
        /// These two fields are only stored, passed on to review and saved; nothing here reads
        /// their contents.
        /// </summary>
        private BookingItemModel _templateBooking;
        private List<ContactLanguage> _centreTypes;
        private ObservableRangeCollection<AvailabilityRadioButton> _workspaces;

        public SelectWorkspaceViewModel(IBaseService baseService,
                                        ICentreRemoteService centreRemoteService,
                                        IMakeBookingCoordinator makeBookingCoordinator) : base(baseService)
        {
            _centreRemoteService = centreRemoteService;
            _makeBookingCoordinator = makeBookingCoordinator;

            OpenReviewCommand = new CustomAsyncCommand(Review);
            SelectionChangedCommand = new Xamarin.Forms.Command(SelectAvailabilityCommand);

            Workspaces = new ObservableRangeCollection<AvailabilityRadioButton>();
        }

        public IAsyncCommand OpenReviewCommand { get; } 
        public ICommand SelectionChangedCommand { get; }

        /// <summary>
        /// Derived from the collection's count, so it gets no change notice of its own when items
        /// are replaced; the fetch raises it by hand.
        /// </summary>
        public bool HasWorkspaces => Workspaces.Count > 0;

        /// <summary>
        /// Also guards against an unset collection, giving false rather than throwing.
        /// </summary>
        public bool IsNextButtonVisible => Workspaces != default(ObservableRangeCollection<AvailabilityRadioButton>) && Workspaces.Any();

        public Centre Centre { get; private set; }

        public CentreAvailabilityRequest Request { get; private set; }

        /// <summary>
        /// A plain property with no change notice; what the screen shows as selected comes from
        /// IsSelected on each item.
        /// </summary>
        public AvailabilityRadioButton SelectedWorkspace { get; set; }

        /// <summary>
        /// Observable collection of <see cref="AvailabilityRadioButton"/>
        /// </summary>
        public ObservableRangeCollection<AvailabilityRadioButton> Workspaces
        {
            get => _workspaces;
            // HasWorkspaces depends on whichever collection is assigned, so it is raised after
            // every swap.
            set { SetProperty(ref _workspaces, value); OnPropertyChanged(nameof(HasWorkspaces)); }
        }

        /// <summary>
        /// Clears every item first, so at most one stays marked. A null argument, or one that is
        /// not an AvailabilityRadioButton, leaves nothing marked and SelectedWorkspace null.
        /// </summary>
        private void SelectAvailabilityCommand(object obj)
        {
            Workspaces.ForEach(a => a.IsSelected = false);
            SelectedWorkspace = obj as AvailabilityRadioButton;

            if (SelectedWorkspace is not null)
                SelectedWorkspace.IsSelected = true;
        }

        public override async Task OnNavigatingToAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here stays up until OnNavigatedToAsync hides it once the fetch is
            // done.
            ShowLoader(false);
            await base.OnNavigatingToAsync(navigationParameters);
        }

        /// <inheritdoc cref="IInitializeAwareAsync.InitializeAwareAsync(INavigationParameters)"/>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            string errorMessage;

            // An error passed in by the page that navigated here is shown as a toast on the main
            // thread; an empty message is skipped.
            if (navigationParameters.TryGetValue(SelectWorkspaceError, out errorMessage)
                    && !string.IsNullOrEmpty(errorMessage))
            {
                await GalroNex.Pantheon.Core.Common.Extensions.DeviceExtensions.InvokeOnMainThreadAsync(() =>
                            ToastService.Error(string.Empty, text: errorMessage));
            }

            Centre centre;
            // Centre and Request change only when their keys are present; otherwise the earlier
            // values stay.
            if (navigationParameters.TryGetValue(PageNavMap.Centre, out centre))
            {
                Centre = centre;
            }

            CentreAvailabilityRequest request;

            if (navigationParameters.TryGetValue(PageNavMap.Request, out request))
            {
                Request = request;
            }

            BookingItemModel templateBooking;

            // Here a null template booking or type list is ignored and any stored value is kept,
            // unlike in Resume.
            if (navigationParameters.TryGetValue(TemplateBooking, out templateBooking)
                    && templateBooking is not null)
            {
                this._templateBooking = templateBooking;
            }

            List<ContactLanguage> types;

            if (navigationParameters.TryGetValue(CentreTypes, out types)
                    && types is not null)
            {
                this._centreTypes = types;
            }

            await base.InitializeAwareAsync(navigationParameters);
        }

        /// <inheritdoc cref="IInitializeAsync.OnNavigatedToAsync(INavigationParameters, CancellationToken)"/>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // The fetch runs before the base call, and the loader is hidden only after both
            // finish.
            await CheckWorkspaceAvailability(cancellationToken);
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            HideLoader(false);
        }

        /// <summary>
        /// Checks for workspace availability
        /// </summary>
        private async Task CheckWorkspaceAvailability(CancellationToken cancellationToken = default)
        {
            // With no Centre no call is made and Workspaces keeps its current items, which are
            // none on first arrival.
            if (Centre is not null)
            {
                ResponseData<List<WorkspaceAvailability>> response = await _centreRemoteService.CheckWorkspaceAvailability(
                    Centre.CentreNumber,
                    Request,
                    cancellationToken);

                // A failed call, null data or an empty list leaves the earlier list and selection
                // as they were.
                if (response?.Data is not null && response.IsSuccessful && response.Data.Any())
                {
                    // The items and the bound collection are changed on the main thread because
                    // the view observes them.
                    await GalroNex.Pantheon.Core.Common.Extensions.DeviceExtensions.InvokeOnMainThreadAsync(async () =>
                    {
                        foreach (var item in response.Data)
                        {
                            // The shown price is the amount before tax minus the discount: 120
                            // with a 20 discount is formatted as 100 in the item's currency.
                            item.Price.TotalPriceFormatted = (item.Price.AmountExTax - item.Price.TotalDiscount).
                                ToPriceFormat
                                (
                                    item.Price.Currency,
                                    Translator
                                );

                            // The title is built from the type id, product variant, room
                            // configuration and capacity, and is written onto the response item
                            // before it is wrapped.
                            item.WorkspaceTitle = ReservationPlaceAndTypeHelper.GetRoomTypeName(
                                (int)item.Type.Id,
                                item.ProductVariantTypeId,
                                item.RoomConfiguration.Id,
                                item.Capacity,
                                Translator);
                        }

                        // ReplaceRange swaps all the contents at once, with one
                        // AvailabilityRadioButton wrapping each availability item.
                        Workspaces.ReplaceRange(response.Data.Select(a => new AvailabilityRadioButton(a)));
                        // The first workspace becomes the default choice; Resume depends on this
                        // and may override it afterwards.
                        SelectedWorkspace = Workspaces.FirstOrDefault();

                        if (SelectedWorkspace is not null)
                            SelectedWorkspace.IsSelected = true;

                        // Request may have been replaced before the fetch, so its bindings are
                        // refreshed together with the two derived flags.
                        OnPropertyChanged(nameof(Request));
                        OnPropertyChanged(nameof(HasWorkspaces));
                        OnPropertyChanged(nameof(IsNextButtonVisible));
                    });
                }
            }
        }

        private async Task Review()
        {
            ShowLoader();

            // With nothing selected the coordinator gets a null item.
            await _makeBookingCoordinator.NavigateToReviewPage(Centre, Request, this._centreTypes, this._templateBooking, SelectedWorkspace?.Item);

            // The loader is hidden only after the coordinator's navigation has finished.
            HideLoader(false);
        }

        /// <summary>
        /// Because this is async void the caller cannot await it; the fetch and the reselection
        /// finish after it returns.
        /// </summary>
        public async void Resume(INavigationParameters navigationParameters)
        {
            BookingItemModel templateBooking;

            // Unlike InitializeAwareAsync, a saved null replaces the stored template booking and
            // centre types.
            if (navigationParameters.TryGetValue(TemplateBooking, out templateBooking))
            {
                this._templateBooking = templateBooking;
            }

            List<ContactLanguage> types;

            if (navigationParameters.TryGetValue(CentreTypes, out types))
            {
                this._centreTypes = types;
            }

            Centre centre;
            if (navigationParameters.TryGetValue(PageNavMap.Centre, out centre))
            {
                Centre = centre;
            }

            CentreAvailabilityRequest request;

            if (navigationParameters.TryGetValue(PageNavMap.Request, out request))
            {
                Request = request;
            }

            await CheckWorkspaceAvailability();

            AvailabilityRadioButton selectedWorkspace;

            // This runs after the fetch because the fetch resets the selection to the first
            // workspace. The saved item is an instance from before the reload and is not in the
            // new Workspaces, so the workspace with the same price reference token is marked. A
            // saved null, or a workspace no longer listed, keeps the first one selected.
            if (navigationParameters.TryGetValue(PageNavMap.SelectedWorkspace, out selectedWorkspace))
            {
                SelectAvailabilityCommand(Workspaces.FirstOrDefault(a => a.Item.WorkspacePriceReferenceToken == selectedWorkspace?.Item.WorkspacePriceReferenceToken) ?? SelectedWorkspace);
            }

            // Hides the loader once the reselection is done.
            HideLoader(false);
        }

        public NavigationSegment SaveState()
        {
            // Stores the five values under the keys that Resume reads. The selection is saved as
            // its wrapper instance, which is why Resume matches it by price reference token and
            // not by reference.
            return new NavigationSegment()
            {
                Model = typeof(SelectWorkspaceViewModel),
                NavigationParameters = new NavigationParameters
                {
                    { PageNavMap.SelectedWorkspace, this.SelectedWorkspace },
                    { PageNavMap.Centre, this.Centre },
                    { PageNavMap.Request,this.Request },
                    { TemplateBooking, this._templateBooking },
                    { CentreTypes, this._centreTypes }
                }
            };
        }
    }
}
