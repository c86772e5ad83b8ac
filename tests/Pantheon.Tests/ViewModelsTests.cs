using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions.InvoicesAndTransactionsFilter;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices.ProductsAndServicesFilter;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.CallDivert;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.DeepLink;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Maps;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Models.Models.UiConfiguration;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using Xunit;

namespace Pantheon.Tests
{
    /// <summary>
    /// Invoices and transactions filter (the transactions list): a choice made in a folder must reach
    /// the state through the reducer, and the folder must show it again.
    /// </summary>
    public class TransactionsFilterTests
    {
        [Fact]
        public void A_status_chosen_in_the_status_folder_is_applied_and_shown_selected_again()
        {
            var statuses = new List<TransactionsFilterOption>
            {
                new TransactionsFilterOption { Title = "Unpaid", Value = InvoicePaymentStatus.Unpaid },
                new TransactionsFilterOption { Title = "PartiallyPaid", Value = InvoicePaymentStatus.PartiallyPaid }
            };
            var folder = (MultiSelectFilterFolder)TransactionsFilterFolders.Status("Status", statuses);
            var all = folder.ItemSourceFetcher(new TransactionsFilterState()).ToList();

            var state = TransactionsFilterReducer.Reduce(new TransactionsFilterState(), new MultiSelectFilterAction
            {
                Key = folder.Key,
                SelectedItems = new[] { all[0] },
                AllItems = all
            });

            Assert.Equal(new[] { InvoicePaymentStatus.Unpaid }, state.Statuses);
            // With a status chosen, the folder lists the options the reducer kept for it.
            Assert.Same(all[1], folder.ItemSourceFetcher(state).ElementAt(1));
        }

        [Fact]
        public void The_expiry_date_folder_key_sets_the_state_dates()
        {
            var folder = TransactionsFilterFolders.ExpiryDateRange("Expiry");
            var from = new DateTime(2024, 1, 1);
            var to = new DateTime(2024, 2, 1);

            var state = TransactionsFilterReducer.Reduce(new TransactionsFilterState(),
                new DateRangeFilterAction { Key = folder.Key, FromDate = from, ToDate = to });

            Assert.Equal(from, state.From);
            Assert.Equal(to, state.To);
        }

        [Fact]
        public void An_action_of_another_folder_leaves_the_statuses_alone()
        {
            var start = new TransactionsFilterState { Statuses = new List<InvoicePaymentStatus> { InvoicePaymentStatus.Unpaid } };
            var folder = TransactionsFilterFolders.ExpiryDateRange("Expiry");

            var state = TransactionsFilterReducer.Reduce(start, new DateRangeFilterAction { Key = folder.Key });

            Assert.Equal(new[] { InvoicePaymentStatus.Unpaid }, state.Statuses);
            Assert.NotSame(start, state);
        }

        [Fact]
        public void Another_state_type_is_rejected()
        {
            Assert.Throws<ArgumentException>(() =>
                TransactionsFilterReducer.Reduce(new ProductsAndServicesFilterState(), new DateRangeFilterAction()));
        }

        [Fact]
        public void The_location_and_date_folders_find_their_own_counts()
        {
            var none = new List<TransactionsFilterOption>();
            var state = new TransactionsFilterState { Locations = new List<int> { 101 } };

            Assert.Equal(1, state.FolderFiltersApplied[TransactionsFilterFolders.Location("Location", none).Key]);
            Assert.Equal(2, state.FolderFiltersApplied[TransactionsFilterFolders.ExpiryDateRange("Expiry").Key]);
        }

        [Fact]
        public async Task A_filter_that_leaves_out_the_expanded_centre_keeps_the_centres_it_lists()
        {
            // The main thread and the log, set up as for the call answering details' view model.
            new EditCASettingsDetailsPageViewModelTests();
            // The rows' type names are translated through the shared translator.
            GalroNex.Pantheon.Core.Common.Utils.Translator.Instance ??= new MembershipDataHelperTests.KeyTranslator();
            var viewModel = new InvoicesAndTransactionsDetailsPageViewModel(new SilentBaseService { Translator = new MembershipDataHelperTests.KeyTranslator() },
                DatedTransactions.Create(), ManagersTests.Fake<ICountriesRemoteService>.Create(), ManagersTests.Fake<IInvoicesDocumentsRemoteService>.Create(),
                ManagersTests.Fake<ICentreBalanceRemoteService>.Create(), ManagersTests.Fake<IDownloadsManager>.Create());
            await viewModel.OnNavigatedToAsync(new NavigationParameters
            {
                ["InvoiceOrCreditTransactionDetails"] = new Transaction
                {
                    TransactionSummaries = new[] { 101, 102, 103 }.Select(n => new TransactionSummary { CentreNumbers = new[] { n }, CentreName = "Centre " + n }).ToList()
                }
            }, CancellationToken.None);
            await viewModel.ExpandDetailsCommand.ExecuteAsync(viewModel.Items.First());

            // Centre 101 has nothing in January, so the filtered list holds 102 and 103 only.
            await viewModel.ExecuteApplyFilterCommand(new TransactionsFilterState { From = new DateTime(2025, 1, 1), To = new DateTime(2025, 1, 31) });

            Assert.Equal(new[] { 102, 103 }, viewModel.Items.Select(i => i.CentreTransactionsCenterNumber));
        }

        // Summaries and transactions of centres 101 to 103; centre 101 has none from 1 January 2025.
        public class DatedTransactions : DispatchProxy
        {
            public static ITransactionsRemoteService Create() => DispatchProxy.Create<ITransactionsRemoteService, DatedTransactions>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                var request = (TransactionsRequest)args[0];
                var centres = request.CentreNumbers.Where(n => n != 101 || request.FromDate != new DateTime(2025, 1, 1));
                if (targetMethod.Name == nameof(ITransactionsRemoteService.GetCentreTransactionSummary))
                    return Task.FromResult(new ResponseData<IEnumerable<CentreTransactionSummary>>(centres.Select(n => new CentreTransactionSummary { CentreNumber = n, Count = 1 }).ToList()));
                return Task.FromResult(new ResponseData<PagedList<CentreTransaction>>(new PagedList<CentreTransaction>
                {
                    Page = 1, TotalPages = 1, TotalCount = centres.Count(),
                    Results = centres.Select(n => new CentreTransaction { Id = "T" + n, CentreNumber = n, TransactionTypeId = "IDR", Price = new BasePrice { Amount = 10 } }).ToList()
                }));
            }
        }
    }

    /// <summary>
    /// Products and services filter: the date folder and its reducer, and the five-year bound on
    /// the earliest date.
    /// </summary>
    public class ProductsAndServicesFilterTests
    {
        [Fact]
        public void The_date_folder_key_sets_the_state_dates()
        {
            var folder = ProductsAndServicesFilterFolders.DateRange("Dates", null);
            var from = DateTime.Today.AddMonths(-2);
            var to = DateTime.Today;

            var state = ProductsAndServicesFilterReducer.Reduce(new ProductsAndServicesFilterState(),
                new DateRangeFilterAction { Key = folder.Key, FromDate = from, ToDate = to });

            Assert.Equal(from, state.From);
            Assert.Equal(to, state.To);
        }

        [Fact]
        public void The_earliest_date_is_never_more_than_five_years_back()
        {
            var bound = DateTime.Today.AddYears(-5);

            Assert.Equal(bound, ProductsAndServicesFilterFolders.GetMinimumDate(null));
            Assert.Equal(bound, ProductsAndServicesFilterFolders.GetMinimumDate(bound.AddDays(-1)));
            Assert.Equal(bound.AddDays(1), ProductsAndServicesFilterFolders.GetMinimumDate(bound.AddDays(1)));
        }

        [Fact]
        public void Each_folder_finds_its_own_count()
        {
            var none = new List<AgreementSummaryResponse>();
            var state = new ProductsAndServicesFilterState
            {
                Categories = { new CategoryItem { Name = "Meeting rooms" } },
                From = DateTime.Today.AddMonths(-1)
            };

            Assert.Equal(1, state.FolderFiltersApplied[ProductsAndServicesFilterFolders.CategoryFilter("Category", none).Key]);
            Assert.Equal(1, state.FolderFiltersApplied[ProductsAndServicesFilterFolders.DateRange("Dates", null).Key]);
        }
    }

    /// <summary>
    /// Pages that leave by navigating back: the web view's cancel is set before the back navigation
    /// is awaited, and the loader shown for a save is hidden again.
    /// </summary>
    public class NavigatingBackTests
    {
        [Fact]
        public void The_agreements_page_is_cancelled_before_going_back()
        {
            var navigation = NavigationFake.Create();
            var viewModel = new SitecorePageViewModel(new SilentBaseService { NavigationService = navigation }, null);
            var e = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null,
                "https://example.test/account/manage-products-and-services/agreements");

            viewModel.NavigatingCommand.ExecuteAsync(e);

            Assert.Equal(1, ((NavigationFake)(object)navigation).BackCalls);
            Assert.True(e.Cancel);
        }

        [Fact]
        public async Task Saving_an_inactive_divert_with_the_type_unchanged_hides_the_loader()
        {
            var navigation = NavigationFake.Create(completed: true);
            var viewModel = new CallDivertEditPhonePageViewModel(new SilentBaseService { NavigationService = navigation, Translator = new MembershipDataHelperTests.KeyTranslator() }, null,
                new FakeUiConfiguration());
            // The centre the page gets on navigation (its init logs through the app's container).
            typeof(CallDivertAbstractPhoneViewModel).GetField("_centreData", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(viewModel, new CentreInfo { CentreNumber = 12, Name = "Main" });

            await viewModel.SubmitCommand.ExecuteAsync();

            Assert.Equal(1, ((NavigationFake)(object)navigation).BackCalls);
            Assert.False(viewModel.IsLoading);
        }

        public class NavigationFake : DispatchProxy
        {
            public int BackCalls;
            private bool _completed;

            public static INavigationService Create(bool completed = false)
            {
                var navigation = DispatchProxy.Create<INavigationService, NavigationFake>();
                ((NavigationFake)(object)navigation)._completed = completed;
                return navigation;
            }

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name == nameof(INavigationService.NavigateBackAsync))
                    BackCalls++;
                // A navigation still running when the caller first awaits, unless told otherwise.
                return _completed ? Task.FromResult(true) : new TaskCompletionSource<bool>().Task;
            }
        }

        private sealed class FakeUiConfiguration : IUiConfigurationRemoteService
        {
            public UiConfiguration UiConfiguration { get; } = new UiConfiguration { PhoneRegex = "^[0-9 +]+$" };

            public Task UpdateSharedConfiguration() => Task.CompletedTask;

            public Task<ResponseData<DeepLink>> GetDeepLinkRoutes(CancellationToken cancellationToken = default) => null;
        }
    }

    /// <summary>
    /// Picking a room after an availability search: a screen rebuilt from its saved state marks
    /// the saved room again in the freshly loaded list.
    /// </summary>
    public class SelectWorkspaceTests
    {
        public SelectWorkspaceTests()
        {
            // The view model reaches the main thread through AppContainer, as the managers do.
            new ManagersTests();
        }

        [Fact]
        public async Task A_resumed_screen_marks_the_saved_room_in_the_reloaded_list()
        {
            var rooms = new List<WorkspaceAvailability> { Room("room-1"), Room("room-2") };
            var centres = ManagersTests.Answer<ICentreRemoteService>.Create(Task.FromResult(new ResponseData<List<WorkspaceAvailability>>(rooms)), new List<object>());
            var viewModel = new SelectWorkspaceViewModel(new SilentBaseService(), centres, ManagersTests.Fake<IMakeBookingCoordinator>.Create());

            // The saved selection is the second room as the list held it before the reload.
            await viewModel.Resume(new NavigationParameters
            {
                { "Centre", new Centre { CentreNumber = 7 } },
                { "AvailabilityRequest", new CentreAvailabilityRequest() },
                { "SelectedWorkspace", new AvailabilityRadioButton(Room("room-2")) }
            });

            Assert.Same(viewModel.Workspaces[1], viewModel.SelectedWorkspace);
            Assert.Equal(new[] { false, true }, viewModel.Workspaces.Select(w => w.IsSelected));
        }

        private static WorkspaceAvailability Room(string token) => new WorkspaceAvailability
        {
            Name = token,
            Type = new WorkspaceType { Id = (long)ProductType.CoWorkingDesk },
            RoomConfiguration = new IdNamePair(),
            Price = new Price(),
            WorkspacePriceReferenceToken = token
        };
    }

    /// <summary>
    /// The start and end time picker: a range is confirmed only when no unavailable time overlaps it.
    /// </summary>
    public class StartAndEndTimePickerTests
    {
        [Fact]
        public async Task A_range_that_an_unavailable_entry_overlaps_is_not_confirmed()
        {
            var day = new DateTime(2024, 3, 4);
            var viewModel = new StartAndEndTimePickerPageViewModel(new SilentBaseService(), ManagersTests.Fake<IDateTimePickerDialog>.Create())
            {
                StartDateTime = day.AddHours(10),
                EndDateTime = day.AddHours(12),
                // Taken from 11:00 to 13:00: it starts inside the range and ends after it.
                Availabilities = new[] { new AvailabilityInfo { From = day.AddHours(11), To = day.AddHours(13), IsAvailable = false } }
            };

            await viewModel.ExecuteCompleteSelectionCommand();

            Assert.False(viewModel.IsTimeAvailable);
        }
    }

    /// <summary>
    /// Making a booking: picking a centre whose details cannot be loaded leaves nothing of the
    /// centre picked before it.
    /// </summary>
    public class MakeBookingPageViewModelTests
    {
        public MakeBookingPageViewModelTests()
        {
            // The view model reaches the main thread through AppContainer, as the managers do.
            new ManagersTests();
        }

        [Fact]
        public async Task A_centre_whose_lookup_fails_keeps_nothing_of_the_centre_before_it()
        {
            // The search records the command the page gives it for a picked suggestion.
            var searchCalls = new List<object>();
            var centres = ManagersTests.Answer<ICentreRemoteService>.Create(Task.FromResult(new ResponseData<Centre>(500, "down")), new List<object>());
            var viewModel = new GalroNex.Pantheon.Core.ViewModels.Search.MakeBookingPageViewModel(new SilentBaseService(),
                ManagersTests.Fake<IBookingRemoteService>.Create(), ManagersTests.Fake<IBenefitsRemoteService>.Create(), centres,
                ManagersTests.Fake<IWorkspacesDiscountsRemoteService>.Create(), ManagersTests.Answer<ICentresSearchService>.Create(new CentreSearchContext(), searchCalls),
                ManagersTests.Fake<IAuthService>.Create(), ManagersTests.Fake<IMakeBookingCoordinator>.Create(), ManagersTests.Fake<IDateProvider>.Create(), ManagersTests.Fake<IDateTimePickerDialog>.Create());
            // A meeting room from 10:00 to 11:00 at the centre picked first, whose details are on the page.
            await viewModel.CanPreloadDeeplinkData(new NavigationParameters());
            viewModel.CentreInformation = "Canary Wharf 24/7";
            viewModel.CentreAddress = new GalroNex.Pantheon.Models.Models.Common.Address();
            viewModel.StartTime = new DateTime(2024, 3, 4, 10, 0, 0);
            viewModel.EndTime = new DateTime(2024, 3, 4, 11, 0, 0);
            Assert.True(viewModel.IsCheckAvailabilityEnabled);

            var pickSuggestion = searchCalls.OfType<GalroNex.Pantheon.Core.Common.Utils.CustomAsyncCommand<object>>().Last();
            await pickSuggestion.ExecuteAsync(new CentreLocation { CentreNumber = 8, CentreName = "Paris Opéra", Timezone = "Europe/Paris" });

            Assert.Null(viewModel.CentreInformation);
            Assert.Null(viewModel.CentreAddress);
            Assert.False(viewModel.IsCheckAvailabilityEnabled);
        }
    }

    /// <summary>The shared services of a view model; each does nothing, unless a test sets it.</summary>
    internal sealed class SilentBaseService : IBaseService
    {
        public IBaseManager BaseManager { get; } = ManagersTests.Fake<IBaseManager>.Create();
        public IAnalyticsService AnalyticsService { get; } = ManagersTests.Fake<IAnalyticsService>.Create();
        public INavigationService NavigationService { get; init; } = ManagersTests.Answer<INavigationService>.Create(Task.FromResult(true), new List<object>());
        public IPopupService PopupService { get; init; } = ManagersTests.Fake<IPopupService>.Create();
        public IToastService ToastService { get; } = ManagersTests.Fake<IToastService>.Create();
        public ITranslator Translator { get; init; } = ManagersTests.Fake<ITranslator>.Create();
        public IUserContext UserContext { get; } = ManagersTests.Fake<IUserContext>.Create();
    }

    /// <summary>
    /// Call answering details: a save the server refuses leaves the edits unsaved.
    /// </summary>
    public class EditCASettingsDetailsPageViewModelTests
    {
        private static bool loggingRegistered;

        public EditCASettingsDetailsPageViewModelTests()
        {
            // The view model reaches the main thread and its log through AppContainer, which the
            // managers' tests set up.
            new ManagersTests();
            lock (typeof(AppContainer))
            {
                if (!loggingRegistered)
                {
                    AppContainer.Instance.RegisterInstance(ManagersTests.Fake<ILoggingService>.Create());
                    loggingRegistered = true;
                }
            }
        }

        [Fact]
        public async Task A_refused_save_still_asks_before_leaving_and_does_not_refresh_the_parent()
        {
            var remote = ManagersTests.Answer<IServiceSettingsRemoteService>.Create(Task.FromResult(new ResponseData(500, "down")), new List<object>());
            var viewModel = new EditCASettingsDetailsPageViewModel(new SilentBaseService
            {
                PopupService = ManagersTests.Answer<IPopupService>.Create(Task.FromResult(false), new List<object>()),
                Translator = ManagersTests.Answer<ITranslator>.Create("text", new List<object>())
            }, remote);
            await viewModel.OnNavigatedToAsync(new NavigationParameters
            {
                [NavigationKeys.CurrentCcaConfiguration] = new CcaConfiguration { CompanyName = "Northwind Studio Ltd", ShortDescription = "Design studio" }
            }, CancellationToken.None);
            viewModel.Description.Value = "Design and branding studio";

            await viewModel.UpdateCommand.ExecuteAsync();

            // The leave prompt is asked and answered no, so the edits stay on the page.
            var back = new NavigationParameters { NavigationMode = NavigationMode.Back };
            Assert.False(await viewModel.CanNavigateFromAsync(back));
            await viewModel.OnNavigatedFromAsync(back);
            Assert.DoesNotContain("UpdateList", back.Keys);
        }
    }

    /// <summary>
    /// The maps: opening one with location allowed but the phone's location switched off reads no
    /// position.
    /// </summary>
    public class MapsWithLocationSwitchedOffTests
    {
        readonly IMapsRemoteService maps = ManagersTests.Answer<IMapsRemoteService>.Create(Task.FromResult(new ResponseData<MapProviderData>(new MapProviderData { Provider = MapProvider.Google })), new List<object>());
        readonly IPermissionsService permissions = ManagersTests.Answer<IPermissionsService>.Create(Task.FromResult(true), new List<object>());
        // The phone's location is switched off (the fake's switch answers false), and it then refuses a position.
        readonly IGeolocation geolocation = ManagersTests.Answer<IGeolocation>.Create(Task.FromException<Xamarin.Essentials.Location>(new InvalidOperationException("Location is off")), new List<object>());

        public MapsWithLocationSwitchedOffTests()
        {
            // The container, main thread and log that the call answering tests set up.
            new EditCASettingsDetailsPageViewModelTests();
        }

        [Fact]
        public async Task Opening_the_centre_map_reads_no_position()
        {
            var viewModel = new CentreDetailsMapPageViewModel(new SilentBaseService(), ManagersTests.Fake<IDirectionsService>.Create(), ManagersTests.Fake<IDialogService>.Create(),
                maps, permissions, ManagersTests.Fake<ILocationEnabledService>.Create(), ManagersTests.Fake<ILauncher>.Create(), geolocation);

            await viewModel.OnNavigatedToAsync(new NavigationParameters(), CancellationToken.None);

            Assert.Equal(MapProvider.Google, viewModel.MapProvider);
            Assert.Null(viewModel.UserLocation);
        }

        [Fact]
        public async Task Opening_the_search_results_map_reads_no_position()
        {
            var centres = ManagersTests.Answer<ICentreRemoteService>.Create(Task.FromResult(new ResponseData<IEnumerable<CentreGeoInfo>>(new List<CentreGeoInfo>())), new List<object>());
            var viewModel = new SearchForLocationMapPageViewModel(new SilentBaseService(), ManagersTests.Fake<ICenterCoordinator>.Create(), maps, permissions,
                ManagersTests.Fake<ILocationEnabledService>.Create(), geolocation, centres);

            await viewModel.OnNavigatedToAsync(new NavigationParameters(), CancellationToken.None);

            Assert.Equal(MapProvider.Google, viewModel.MapProvider);
            Assert.Null(viewModel.UserLocation);
        }
    }

    /// <summary>
    /// The centre pop-up on the inventory search map: its loading indicator ends even without a
    /// refresh delegate.
    /// </summary>
    public class InventorySearchPopUpViewModelTests
    {
        public InventorySearchPopUpViewModelTests()
        {
            // The container, main thread and log that the call answering tests set up.
            new EditCASettingsDetailsPageViewModelTests();
        }

        [Fact]
        public async Task A_pop_up_opened_without_a_refresh_delegate_stops_loading()
        {
            var viewModel = new InventorySearchPopUpViewModel(new SilentBaseService());

            await viewModel.OnNavigatedToAsync(new NavigationParameters { { "CentreNumber", 7 } }, CancellationToken.None);

            Assert.False(viewModel.IsShowDataLoading);
            Assert.True(viewModel.CentreItemModel.IsAvailable);
        }
    }

    /// <summary>
    /// The multi-select filter pop-up: a search that fails still hides the loader.
    /// </summary>
    public class MultiSelectFilterPopupViewModelTests
    {
        public MultiSelectFilterPopupViewModelTests()
        {
            // The container, main thread and log that the call answering tests set up.
            new EditCASettingsDetailsPageViewModelTests();
        }

        [Fact]
        public async Task A_failed_search_hides_the_loader()
        {
            var completed = 0;
            var viewModel = new MultiSelectFilterPopupViewModel(new SilentBaseService(), new DebounceDispatcher())
            {
                OriginalSelectableItemsSource = new List<FilterItem>(),
                SearchFactory = (phrase, state) => Task.FromException<IEnumerable<FilterItem>>(new InvalidOperationException("No network")),
                SearchCommandCompleted = () => completed++
            };

            await Assert.ThrowsAsync<InvalidOperationException>(() => viewModel.SearchCommand.ExecuteAsync("Lond"));

            Assert.Equal(1, completed);
            Assert.False(viewModel.IsLoading);
        }
    }

    /// <summary>
    /// Call answering report: the page opens sorted by date, newest first, and asks for the calls so.
    /// </summary>
    public class CallAnsweringReportPageViewModelTests
    {
        // The view model reaches the main thread and its log through AppContainer, and the sort
        // options their titles through the current translator.
        public CallAnsweringReportPageViewModelTests()
        {
            new EditCASettingsDetailsPageViewModelTests();
            GalroNex.Pantheon.Core.Common.Utils.Translator.Instance ??= new MembershipDataHelperTests.KeyTranslator();
        }

        [Fact]
        public async Task The_first_call_log_request_asks_for_the_newest_calls_first()
        {
            var requests = new List<object>();
            var viewModel = new CallAnsweringReportPageViewModel(new SilentBaseService(),
                ManagersTests.Answer<IServiceSettingsRemoteService>.Create(Task.FromResult(new ResponseData<PagedList<CallLog>>(new PagedList<CallLog> { Results = new List<CallLog>() })), requests),
                null, ManagersTests.Answer<IInputModeService>.Create(Task.CompletedTask, new List<object>()),
                ManagersTests.Answer<ICallLogManager>.Create(Task.FromResult(new List<ContactFilter>()), new List<object>()), null);

            await viewModel.OnNavigatedToAsync(new NavigationParameters { [NavigationKeys.CurrentCcaConfiguration] = new CcaConfiguration { Id = "cca-1" } }, CancellationToken.None);

            Assert.Equal(SortDirectionType.Descending, requests.OfType<SearchCallLogsRequest>().Single().SortDirection);
        }
    }

    /// <summary>
    /// Membership details: a membership without a classification id still gets its plan wording.
    /// </summary>
    public class MembershipDataHelperTests
    {
        [Fact]
        public void ThePlanOfAMembershipWithoutAClassificationIdIsWorded()
        {
            var helper = new MembershipDataHelper(new KeyTranslator(), null);

            Assert.Equal("MembershipPagePlan", helper.GetPlan(new MembershipDetails { EntitlementPerMonthType = MembershipEntitlementPerMonthType.Limited, EntitlementPerMonth = 5 }));
            Assert.Equal("PlanUnlimited", helper.GetPlan(new MembershipDetails { Unlimited = true }));
        }

        internal sealed class KeyTranslator : ITranslator
        {
            public CultureInfo CurrentCultureInfo { get; set; } = CultureInfo.InvariantCulture;

            public string this[string key] => key;

            public string Translate(string key, string fallbackValue = null, LetterCase letterCase = LetterCase.Default) => key;
        }
    }

    /// <summary>
    /// Configuring a virtual office: the agreement length it starts on.
    /// </summary>
    public class ConfigureVirtualOfficePageViewModelTests
    {
        public ConfigureVirtualOfficePageViewModelTests()
        {
            // The container, main thread and log, as the call answering tests set them up.
            new EditCASettingsDetailsPageViewModelTests();
        }

        [Fact]
        public async Task A_plan_with_only_the_long_term_agreement_starts_on_it_and_is_priced()
        {
            var products = ProductsFake.Create(new PlanAgreements
            {
                ProductUsageDays = 2,
                DefaultStartDate = new DateTime(2026, 12, 18),
                Agreements = new[] { new PlanAgreement { AgreementType = AgreementTypeRange.LongTermAgreement } }
            });
            var viewModel = new ConfigureVirtualOfficePageViewModel(new SilentBaseService { Translator = new MembershipDataHelperTests.KeyTranslator() }, products, null);

            await viewModel.OnNavigatedToAsync(new NavigationParameters
            {
                ["Centre"] = new GalroNex.Pantheon.Models.Models.Centres.Centre { CentreNumber = 103 },
                ["SelectedPlan"] = new ProductPlan { Pricing = new List<ProductPlanPricing> { new ProductPlanPricing { ProductUsageDays = 2, IsSelected = true } } }
            }, CancellationToken.None);

            Assert.Equal("VirtualOfficeLongTermAgreement", viewModel.AgreementTypeString);
            Assert.Equal(AgreementTypeRange.LongTermAgreement, ((ProductsFake)(object)products).PricedAgreementType);
            Assert.False(viewModel.IsLoading);
        }

        // Answers the agreements with the given ones and the pricing with a refusal, keeping the
        // agreement type that was priced.
        public class ProductsFake : DispatchProxy
        {
            public AgreementTypeRange? PricedAgreementType;
            private PlanAgreements _agreements;

            public static IProductsRemoteService Create(PlanAgreements agreements)
            {
                var products = DispatchProxy.Create<IProductsRemoteService, ProductsFake>();
                ((ProductsFake)(object)products)._agreements = agreements;
                return products;
            }

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name == nameof(IProductsRemoteService.GetProductPlanAgreements))
                    return Task.FromResult(new ResponseData<PlanAgreements>(_agreements));
                PricedAgreementType = ((ProductPlanPricingRequest)args[2]).AgreementType;
                return Task.FromResult(new ResponseData<PlanPrice>(500, "down"));
            }
        }
    }
}
