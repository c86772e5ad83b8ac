/*
 * Lets the user choose one workspace from a centre's availability results and pass it on to a
 * booking review page. Navigation parameters supply the centre, availability request, booking item
 * and contact languages. Once navigation completes, Init queries the remote service, formats each
 * result's price and title on the main thread, wraps the results as radio-button items and
 * preselects the first one. The selection command keeps at most one item flagged as selected. The
 * review command sends telemetry and hands everything to the booking coordinator. SaveState and
 * Resume round-trip the same parameters, and Resume reloads the list before restoring the saved
 * choice.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

#endregion

namespace GalroNex.Pantheon.Core.ViewModels.Search.Availability
{
    public sealed class SelectWorkspaceViewModel : BaseViewModel, IResumable
    {
        #region Fields

        /// <summary>
        /// Queried by Init for the workspaces available at the current centre.
        /// </summary>
        private readonly ICentreRemoteService centreRemoteService;

        private readonly IMakeBookingCoordinator makeBookingCoordinator;

        private readonly ICommand selectionChangedCommand;

        /// <summary>
        /// Init refills this instance with ReplaceRange rather than assigning a new collection, so
        /// the setter below runs only on assignment.
        /// </summary>
        private ObservableRangeCollection<AvailabilityRadioButton> workspaces;

        private Centre centre;

        /// <summary>
        /// Passed unchanged to both the availability call and the review navigation.
        /// </summary>
        private CentreAvailabilityRequest request;

        /// <summary>
        /// Mirrors the single item whose IsSelected flag is set. Its setter raises no change
        /// notification, so views follow each item's IsSelected flag instead.
        /// </summary>
        private AvailabilityRadioButton selectedWorkspace;

        /// <summary>
        /// Only carried through: it is forwarded to the review page and saved in state, and never
        /// read here otherwise.
        /// </summary>
        private BookingItemModel bookingItem;

        private List<ContactLanguage> contactLanguages;

        private readonly IAsyncCommand openReviewCommand;

        #endregion

        #region Constructor

        public SelectWorkspaceViewModel(IBaseService baseService, ICentreRemoteService centreRemoteService,
                                        IMakeBookingCoordinator makeBookingCoordinator) : base(baseService)
        {
            this.centreRemoteService = centreRemoteService;
            this.makeBookingCoordinator = makeBookingCoordinator;

            openReviewCommand = new CustomAsyncCommand(OpenReviewAsync);
            selectionChangedCommand = new Command(OnSelectionChanged);
            // Starting with an empty collection lets HasWorkspaces and OnSelectionChanged work
            // before Init has loaded anything.
            Workspaces = new ObservableRangeCollection<AvailabilityRadioButton>();
        }

        #endregion

        #region Getters and Setters

        public IAsyncCommand OpenReviewCommand
        {
            get => openReviewCommand;
        }

        public ICommand SelectionChangedCommand
        {
            get => selectionChangedCommand;
        }

        /// <summary>
        /// Reads Count directly, whereas IsNextButtonVisible also returns false when the collection
        /// is null.
        /// </summary>
        public bool HasWorkspaces => Workspaces.Count > 0;

        public bool IsNextButtonVisible => Workspaces != null && Workspaces.Any();

        public Centre Centre
        {
            get => centre;
            private set => centre = value;
        }

        public CentreAvailabilityRequest Request
        {
            get => request;
            private set => request = value;
        }

        public AvailabilityRadioButton SelectedWorkspace
        {
            get => selectedWorkspace;
            set => selectedWorkspace = value;
        }

        public ObservableRangeCollection<AvailabilityRadioButton> Workspaces
        {
            get => workspaces;
            // IsNextButtonVisible depends on the collection, so it is re-notified on every
            // assignment.
            set
            {
                SetProperty(ref workspaces, value);
                OnPropertyChanged(nameof(IsNextButtonVisible));
            }
        }

        #endregion

        #region Lifecycle

        public override async Task OnNavigatingToAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here stays up until OnNavigatedToAsync hides it once Init has
            // finished.
            ShowLoader(false);
            await base.OnNavigatingToAsync(navigationParameters);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // A non-empty message parameter is shown as an error toast on the main thread before
            // the other parameters are read.
            if (navigationParameters.TryGetValue(KeyConstants.Message, out string message) && !string.IsNullOrEmpty(message))
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                                                                   ToastService.Error(string.Empty,
                                                                                      message));

            // Every parameter is optional, and a missing key keeps the previous value. The booking
            // item and languages also ignore null values, while a present but null centre or
            // request overwrites the current one.
            if (navigationParameters.TryGetValue(KeyConstants.Centre, out Centre centre))
                Centre = centre;

            if (navigationParameters.TryGetValue(KeyConstants.AvailabilityRequest, out CentreAvailabilityRequest request))
                Request = request;

            if (navigationParameters.TryGetValue(KeyConstants.BookingItem, out BookingItemModel bookingItem)
             && bookingItem != null)
                this.bookingItem = bookingItem;

            if (navigationParameters.TryGetValue(KeyConstants.ContactLanguages, out List<ContactLanguage> contactLanguages)
             && contactLanguages != null)
                this.contactLanguages = contactLanguages;

            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
                                                      CancellationToken cancellationToken)
        {
            // Init is awaited before HideLoader so the loader covers the availability call.
            await Init(cancellationToken);
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            HideLoader();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Without a centre nothing is fetched, and the list and selection stay as they were.
        /// </summary>
        private async Task Init(CancellationToken cancellationToken = default)
        {
            if (Centre != null)
            {
                var response = await centreRemoteService.CheckWorkspaceAvailability(Centre.CentreNumber, Request, cancellationToken);

                // A null, failed or empty response leaves the previous list and selection
                // untouched.
                if (response?.Data != null && response.IsSuccessful && response.Data.Any())
                    await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                                                                   {
                                                                       // Price text and title are written onto the response
                                                                       // objects in place before wrapping, so each
                                                                       // radio-button item carries the formatted values.
                                                                       foreach (var workspace in response.Data)
                                                                       {
                                                                           workspace.Price.AmountExTaxFormatted =
                                                                               workspace.Price.AmountExTax
                                                                                        .ToPriceFormat(workspace.Price.
                                                                                         Currency,
                                                                                         Translator);

                                                                           workspace.WorkspaceTitle =
                                                                               ReservationPlaceAndTypeHelper.
                                                                                   GetRoomTypeName((int)workspace.Type.Id,
                                                                                       workspace.
                                                                                           ProductVariantTypeId,
                                                                                       workspace.RoomConfiguration.Id,
                                                                                       workspace.Capacity,
                                                                                       Translator);
                                                                       }

                                                                       // ReplaceRange swaps the whole contents of the bound
                                                                       // collection in one step on the same instance.
                                                                       Workspaces.ReplaceRange(response.Data.Select(
                                                                        e => new AvailabilityRadioButton(e)));

                                                                       // The first result is preselected. For example, with
                                                                       // three results the first gets IsSelected true, and
                                                                       // the others keep whatever state their constructor
                                                                       // gave them.
                                                                       SelectedWorkspace = Workspaces.FirstOrDefault();

                                                                       if (SelectedWorkspace != null)
                                                                           SelectedWorkspace.IsSelected = true;

                                                                       // The collection was mutated rather than reassigned,
                                                                       // so the Workspaces setter did not run and both
                                                                       // dependent properties are notified here.
                                                                       OnPropertyChanged(nameof(HasWorkspaces));
                                                                       OnPropertyChanged(nameof(IsNextButtonVisible));
                                                                   });
            }
        }

        private void OnSelectionChanged(object obj)
        {
            // Clearing every flag first keeps at most one item selected. A null or
            // non-radio-button argument leaves nothing selected and SelectedWorkspace null.
            Workspaces.ForEach(e => e.IsSelected = false);

            SelectedWorkspace = obj as AvailabilityRadioButton;

            if (SelectedWorkspace != null)
                SelectedWorkspace.IsSelected = true;
        }

        private async Task OpenReviewAsync()
        {
            // Telemetry is sent only when something is selected, but navigation to the review page
            // happens either way.
            ShowLoader(true);

            if (SelectedWorkspace != null)
                SendRoomOptionSelectedTelemetry();

            // Passes a null item when no workspace is selected.
            await makeBookingCoordinator.NavigateToReviewPage(Centre, Request, contactLanguages, bookingItem, SelectedWorkspace?.Item);

            HideLoader();
        }

        private void SendRoomOptionSelectedTelemetry()
        {
            // Builds the telemetry payload from the selected item and the centre. A missing
            // product variant type is reported as 0.
            var telemetryParam = new BookingSearchTelemetryModel
                                 {
                                     WorkspaceTypeId    = (int)SelectedWorkspace.Item.Type.Id,
                                     CentreId           = Centre.CentreNumber,
                                     CentreName         = Centre.Name,
                                     RoomTypeId         = SelectedWorkspace.Item.ProductVariantTypeId.GetValueOrDefault()
                                 };

            AnalyticsService.BookingLocationSearchRoomOptionSelectedTelemetry(telemetryParam);
        }

        public override async Task Resume(INavigationParameters navigationParameters)
        {
            // Unlike InitializeAwareAsync, a present but null booking item or language list here
            // replaces the stored value.
            if (navigationParameters.TryGetValue(KeyConstants.BookingItem, out BookingItemModel bookingItem))
                this.bookingItem = bookingItem;

            if (navigationParameters.TryGetValue(KeyConstants.ContactLanguages, out List<ContactLanguage> contactLanguages))
                this.contactLanguages = contactLanguages;

            if (navigationParameters.TryGetValue(KeyConstants.Centre, out Centre centre))
                Centre = centre;

            if (navigationParameters.TryGetValue(KeyConstants.AvailabilityRequest, out CentreAvailabilityRequest request))
                Request = request;

            // Reloads availability with the restored inputs, with no cancellation token. This
            // resets the selection to the first room before the saved one is restored below.
            await Init();

            // The saved item is an instance from before the reload, so the room in the new list
            // with the same price reference token is marked. A saved null, or a room no longer
            // listed, keeps the first room that Init selected.
            if (navigationParameters.TryGetValue(KeyConstants.SelectedWorkspace, out AvailabilityRadioButton selectedWorkspace))
                OnSelectionChanged(Workspaces.FirstOrDefault(e => e.Item.WorkspacePriceReferenceToken == selectedWorkspace?.Item.WorkspacePriceReferenceToken) ?? SelectedWorkspace);

            // Resume does not show the loader itself; this hides any loader left showing from
            // before.
            HideLoader();
        }

        /// <summary>
        /// Records this view model's type together with the current selection and inputs. Resume
        /// reads the same keys back, so the two key sets must stay in step. The selected item is
        /// stored as an instance, which is why Resume matches it by price reference token.
        /// </summary>
        public override NavigationSegment SaveState()
        {
            return new NavigationSegment
                   {
                       Model = typeof(SelectWorkspaceViewModel),
                       NavigationParameters = new NavigationParameters
                                              {
                                                  {
                                                      KeyConstants.SelectedWorkspace, SelectedWorkspace
                                                  },
                                                  {
                                                      KeyConstants.Centre, Centre
                                                  },
                                                  {
                                                      KeyConstants.AvailabilityRequest, Request
                                                  },
                                                  {
                                                      KeyConstants.BookingItem, bookingItem
                                                  },
                                                  {
                                                      KeyConstants.ContactLanguages, contactLanguages
                                                  }
                                              }
                   };
        }

        #endregion
    }
}
