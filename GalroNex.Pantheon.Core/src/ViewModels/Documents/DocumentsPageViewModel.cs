/*
 * Drives a paged list of documents for one document category. The category comes from navigation
 * parameters or a deep link, and the user's centre, country, date and sort choices shape each
 * request. Reload, refresh, filter apply and load-more all go through GetDocuments. GetDocuments
 * fetches the centre filter list once alongside the first page and keeps the continuation token
 * used for later pages. The house rules category takes a separate path: one unpaged policy request
 * for the home centre's country, with no filters or sorting. Opening a document downloads it and
 * hands the file to the downloads manager.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.DocumentsFilter;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Documents;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Policies;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Documents
{
    public sealed class DocumentsPageViewModel : BaseListViewModel<DocumentModel>, IDeepLinkAware
    {
        /// <summary>
        /// Sentinel centre number for the single combined entry that stands for every ops centre.
        /// ResetFilter adds it to the centre folder, and GetDocumentsResponse swaps it back for the
        /// real ops centre numbers before calling the server.
        /// </summary>
        private readonly int _opsCentreNumber = int.MinValue;
        /// <summary>
        /// Page size sent with every paged documents request, so each load-more appends at most 10
        /// items; the house rules path ignores it.
        /// </summary>
        private readonly int _rowsToLoad = 10;

        private readonly IDocumentRemoteService _documentRemoteService;
        private readonly IDownloadsManager _downloadsManager;
        private readonly IPoliciesRemoteService _policiesRemoteService;
        private readonly ICountryManager _countryManager;

        /// <summary>
        /// Translated text used in two places: as the name of the combined ops centre filter entry,
        /// and as the centre name given to documents relabelled by SetDocumentCentre.
        /// </summary>
        private readonly string _seatoutToText;

        private bool _initialLoadComplete;
        /// <summary>
        /// Becomes true only after a successful, non-empty filter fetch, so a failed or empty fetch
        /// is retried on the next load; a refresh clears it to force a fresh fetch.
        /// </summary>
        private bool _documentCentreFiltersLoaded;

        private DocumentType _documentType;

        private readonly IAsyncCommand<DocumentModel> _openDocumentCommand;
        private readonly IAsyncCommand<DocumentModel> _removeDocumentCommand;
        private readonly IAsyncCommand _uploadDocumentsCommand;

        /// <summary>
        /// Token for the next page; null both before the first page and after ReloadData resets
        /// paging.
        /// </summary>
        private string? _continuationToken = null;

        private DocumentsFilterState _filterState;
        /// <summary>
        /// Starts empty, so until the filter fetch succeeds the country and centre folders are
        /// empty and requests carry an empty centre list.
        /// </summary>
        private List<DocumentCentreFilter> _documentCentreFilters;

        public DocumentsPageViewModel(IBaseService baseService,
            IDocumentRemoteService documentRemoteService,
            IDownloadsManager downloadsManager,
            IPoliciesRemoteService policiesRemoteService,
            ICountryManager countryManager)
            : base(baseService)
        {
            _documentRemoteService = documentRemoteService;
            _downloadsManager = downloadsManager;
            _policiesRemoteService = policiesRemoteService;
            _countryManager = countryManager;

            _seatoutToText = Translator[StringConstants.To];
            HasBottomNavigationBar = true;

            FilterState = new DocumentsFilterState();
            _documentCentreFilters = new List<DocumentCentreFilter>();

            // This is the only command the constructor creates.
            _openDocumentCommand = new CustomAsyncCommand<DocumentModel>(OpenDocument);

            InitSorting();
        }

        public IAsyncCommand<DocumentModel> OpenDocumentCommand => _openDocumentCommand;

        public IAsyncCommand<DocumentModel> RemoveDocumentCommand => _removeDocumentCommand;

        public IAsyncCommand UploadDocumentsCommand => _uploadDocumentsCommand;

        public bool ShowUpperSeparator => InitialLoadComplete && HasItems;

        public bool InitialLoadComplete
        {
            get => _initialLoadComplete;
            set
            {
                SetProperty(ref _initialLoadComplete, value);
                OnPropertyChanged(nameof(CanLoadMore));
                OnPropertyChanged(nameof(ShowUpperSeparator));
            }
        }

        public DocumentsFilterState FilterState
        {
            get => _filterState;
            set
            {
                SetProperty(ref _filterState, value);
                OnPropertyChanged(nameof(FiltersCount));
            }
        }

        public int FiltersCount => FilterState.FiltersApplied;

        public string NoResultsText => FiltersCount > 0 ? Translator[StringConstants.MatchingNoResults] : Translator[StringConstants.ThereAreNoDocuments];

        /// <summary>
        /// Both indicator properties are false whenever IsRefreshing is true, so the
        /// pull-to-refresh spinner is the only one shown; otherwise the full-screen progress covers
        /// the first load and the icon follows IsBusy.
        /// </summary>
        public bool ShowFullScreenProgress => IsRefreshing ? !IsRefreshing : !InitialLoadComplete;

        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;

        /// <summary>
        /// House rules come from the unpaged policy path in GetDocuments, so the filter and sort
        /// controls are hidden for them.
        /// </summary>
        public bool ShowFilterAndSort => _documentType != DocumentType.HouseRules;

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();
            if (navigationParameters.TryGetValue(PageParameters.DocumentsTab.DocumentCategory, out DocumentCategory? documentCategory) && documentCategory != null)
            {
                _documentType = documentCategory.DocumentType;
                Title = documentCategory.Title;
                OnPropertyChanged(nameof(Title));
            }

            // House rules stay visible to everyone; other categories need the documents
            // permission, and NoAccess makes the load methods return early.
            NoAccess = _documentType != DocumentType.HouseRules && !UserContext.HasPermission(StringConstants.Documents);

            _countryManager.Init(this);
            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Back navigation skips the reload, so the list and paging state from before stay in
            // place.
            if (NoAccess || navigationParameters.NavigationMode == NavigationMode.Back)
            {
                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
                HideLoader();
                return;
            }

            await ReloadData(cancellationToken);
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            HideLoader();
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Ignores a refresh while another one is still running.
            if (IsRefreshDataInProcess)
            {
                return;
            }

            try
            {
                IsRefreshDataInProcess = true;
                // Clearing this makes the next GetDocuments fetch the centre filters again along
                // with the first page.
                _documentCentreFiltersLoaded = false;

                OnPropertyChanged(nameof(ShowLoadingIcon));

                await ReloadData();
            }
            finally
            {
                IsRefreshDataInProcess = false;
                IsRefreshing = false;

                OnPropertyChanged(nameof(ShowLoadingIcon));
            }
        }

        public override async Task ExecuteLoadMoreCommand()
        {
            // Load-more only runs while more pages exist, nothing is loading, access is granted
            // and no refresh is in progress.
            if (!(CanLoadMore && !IsBusy && !NoAccess) || IsRefreshing)
            {
                return;
            }

            var documents = await GetDocuments();
            if (documents == null)
            {
                return;
            }

            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                // Appends to the current list instead of replacing it, because each page continues
                // from the stored continuation token.
                Items.AddRange(documents, NotifyCollectionChangedAction.Add);
                InitialLoadComplete = true;
            });
        }

        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            // With clearState the folders are built around an empty state; otherwise they keep the
            // current selections.
            var filterState = clearState ? new DocumentsFilterState() : FilterState;
            
            // A country can own several centres, so the entries are deduplicated with
            // CountryComparer to give one entry per country.
            var countries = _documentCentreFilters.Select(doc => new CountryFilter
            {
                CountryName = doc.CountryName,
                CountryIsoCode = doc.CountryIsoCode
            }).Distinct(new CountryComparer());

            // Ops centres are left out here and shown as one combined entry below, which has no
            // country so it is not tied to any country selection.
            var centres = _documentCentreFilters.Where(doc => !doc.IsOpsCentre).Select(doc => new CentreFilter
            {
                CentreNumber = doc.CentreNumber,
                CentreName = doc.CentreName,
                CountryIsoCode = doc.CountryIsoCode
            }).ToList();

            if (_documentCentreFilters.Exists(doc => doc.IsOpsCentre))
            {
                centres.Add(new CentreFilter
                {
                    CentreName = _seatoutToText,
                    CentreNumber = _opsCentreNumber,
                    CountryIsoCode = null
                });
            }

            // The reducer receives the centre list built above, so reducer actions work against
            // the same centres the folder shows.
            var filterConfig = new FilterConfig(filterState)
            {
                Folders = new List<FilterFolder>
                {
                    DocumentsFilterFolders.Country(Translator[StringConstants.CountryFolderName], countries),
                    DocumentsFilterFolders.Centre(Translator[StringConstants.DocumentCentreFolderName], centres),
                    DocumentsFilterFolders.DateRange(Translator[StringConstants.ProcessedDate])
                },
                Reducer = (state, action) => DocumentsFilterReducer.Reduce(state, action, centres),
                ApplyFilterCommand = ApplyFilterCommand,
                ResetFilter = ResetFilter
            };

            return filterConfig;
        }

        protected override async Task ReloadData(CancellationToken cancellationToken = default)
        {
            // Paging state is reset before the busy and access check, so even an early return
            // leaves the page waiting for a fresh first load.
            InitialLoadComplete = false;
            CanLoadMore = true;
            _continuationToken = null;

            if (IsBusy || NoAccess)
            {
                return;
            }
            
            var documents = await GetDocuments(cancellationToken);
            if (documents == null)
            {
                return;
            }

            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                // Skips the replace when both the old and new lists are empty, which avoids
                // raising a collection change for no change.
                if (Items.Any() || documents.Any())
                {
                    Items.ReplaceRange(documents);
                }
                InitialLoadComplete = true;
            });
        }

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // A state of any other type falls back to an empty filter state, which clears every
            // filter.
            FilterState = filterState as DocumentsFilterState ?? new DocumentsFilterState();
            OnPropertyChanged(nameof(CanLoadMore));

            await ReloadData();
        }

        public Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            // A missing or empty category counts as no category, and then the deep link cannot be
            // preloaded.
            string? category =
                navigationParameters.TryGetValue(StringConstants.Category, out string? categoryType) && !categoryType.IsNullOrEmpty() 
                    ? categoryType 
                    : null;

            if (category != null)
            {
                var documentCategory = GetDocumentCategory(category);
                if (documentCategory != null)
                {
                    _documentType = documentCategory.DocumentType;
                    Title = documentCategory.Title;
                    OnPropertyChanged(nameof(Title));
                    return Task.FromResult(true);
                }
            }

            return Task.FromResult(false);
        }

        private void InitSorting()
        {
            // Four sort options are offered; the newest processed date first is the default.
            var sortDateDescending = new SortModel(new SortCriteria { Title = Translator[StringConstants.ProcessedDate], Value = StringConstants.ProcessedDateField.ToCamelCase() }, SortDirection.Latest);
            SortModels = new List<SortModel>
            {
                new SortModel(new SortCriteria { Title = Translator[StringConstants.CentreName], Value = StringConstants.CentreNameField.ToCamelCase() }, SortDirection.Ascending),
                new SortModel(new SortCriteria { Title = Translator[StringConstants.CentreName], Value = StringConstants.CentreNameField.ToCamelCase() }, SortDirection.Descending),
                sortDateDescending,
                new SortModel(new SortCriteria { Title = Translator[StringConstants.ProcessedDate], Value = StringConstants.ProcessedDateField.ToCamelCase() }, SortDirection.Oldest)
            };

            SortModel = sortDateDescending;
        }

        private async Task<ResponseData<DocumentsResponse>> GetDocumentsResponse(CancellationToken cancellationToken = default)
        {
            // If countries are selected, or nothing is selected at all, centres come from the
            // loaded filter list limited to those countries. For example, choosing country A sends
            // every centre in A and ignores any centre selections. Only when centres alone are
            // selected are those centres sent as they are.
            var centreNumbers = FilterState.Centres.Count == 0 && FilterState.Countries.Count == 0 || FilterState.Countries.Count > 0
                ? _documentCentreFilters.Where(FilterDocumentCentres).Select(doc => doc.CentreNumber).ToList()
                : FilterState.Centres.Select(centre => centre.CentreNumber).ToList();

            // The loop walks a copy because it changes centreNumbers. Each ops sentinel is removed
            // and replaced by the numbers of all ops centres in the filter list.
            var centresNumbersArray = centreNumbers.ToArray();
            for (int i = 0; i < centresNumbersArray.Length; i++)
            {
                var number = centresNumbersArray[i];
                if (number == _opsCentreNumber)
                {
                    centreNumbers.Remove(_opsCentreNumber);
                    centreNumbers.AddRange(_documentCentreFilters.Where(doc => doc.IsOpsCentre).Select(doc => doc.CentreNumber));
                }
            }

            // The continuation token, the sort and the date range all go into the request, so a
            // changed sort or filter needs ReloadData to clear the token first.
            var response = await _documentRemoteService.GetDocuments(new DocumentsRequest
            {
                ContinuationToken = _continuationToken,
                PageSize = _rowsToLoad,
                Centres = centreNumbers,
                DocumentType = _documentType,
                SortBy = SortModel.SortCriteria.Value,
                SortDirection = SortModel.SortDirection.Value,
                FromDate = FilterState.From,
                ToDate = FilterState.To
            }, cancellationToken);

            return response;
        }

        private async Task<IEnumerable<DocumentModel>?> GetDocuments(CancellationToken cancellationToken = default)
        {
            // House rules are loaded in one request, so load-more is turned off straight away.
            if (_documentType == DocumentType.HouseRules)
            {
                CanLoadMore = false;
                return await LoadData(cancellationToken);
            }

            List<Func<Task<ResponseData>>> requests = new List<Func<Task<ResponseData>>>();

            ResponseData<DocumentsResponse>? documentsResponse = null;

            // The filter request goes in the same batch as the first page only until the filters
            // have loaded successfully.
            if (!_documentCentreFiltersLoaded)
            {
                requests.Add(() => GetDocumentFilters(cancellationToken));
            }

            // The lambda writes the response into the captured local, which is read after
            // ProcessRequests completes.
            requests.Add(async () => documentsResponse = await GetDocumentsResponse(cancellationToken));

            await ProcessRequests(requests, null, ShowFullScreenProgress);

            OnPropertyChanged(nameof(ShowLoadingIcon));

            // On failure the loading state ends and null is returned, so callers leave Items
            // unchanged.
            if (!documentsResponse.IsSuccessful)
            {
                InitialLoadComplete = true;
                return null;
            }

            var documents = documentsResponse.Data?.Documents ?? new List<DocumentModel>();
            var token = documentsResponse.Data?.ContinuationToken;
            
            // A null token means the server has no more pages, so CanLoadMore goes false.
            if (token == null)
            {
                CanLoadMore = false;
            }
            _continuationToken = token;

            // Centre names are changed in place before the list is returned to the caller.
            SetDocumentCentre(documents);
            return documents;
        }

        private async Task<ResponseData> GetDocumentFilters(CancellationToken cancellationToken = default)
        {
            var response = await _documentRemoteService.GetDocumentFilters(cancellationToken);

            // The filter list is kept and the loaded flag set only when the response succeeded and
            // holds data.
            if (!response.IsSuccessful || response.Data.IsNullOrEmpty())
            {
                return response;
            }

            _documentCentreFilters = response.Data.ToList();
            _documentCentreFiltersLoaded = true;
            return response;
        }

        private void SetDocumentCentre(IEnumerable<DocumentModel> documents)
        {
            foreach (var document in documents)
            {
                // Documents from an ops centre, or whose centre name matches no loaded filter, are
                // shown under the shared translated label.
                if (document.IsOpsCentre || _documentCentreFilters.Exists(doc => doc.CentreName == document.CentreName) == false)
                {
                    document.CentreName = _seatoutToText;
                }
            }
        }

        private async Task<IEnumerable<DocumentModel>> LoadData(CancellationToken cancellationToken)
        {
            // The country comes from the home centre; with no home centre, or no three-letter
            // code, an empty list is returned without a request.
            var homeCentre = await _countryManager.GetHomeCentreCountry(default);
            var countryCode = homeCentre?.IsoCodeThreeLetter;
            var pagedRequest = new PagedRequest();
            if (countryCode != null)
            {
                var result = await ProcessRequest(() => _policiesRemoteService.GetHouseRules(countryCode, pagedRequest, cancellationToken));
                // The policy URL is stored as the document Id, and OpenDocument later uses it as
                // the download address for house rules.
                return result?.Data?.Results?.Select(policies => new DocumentModel
                {
                    Id = policies.Url,
                    DocumentName = policies.DocumentName,
                    CentreName = homeCentre!.Name,
                    Description = Translator.Translate(policies.DocumentTypeName, Translator[StringConstants.PolicyDocumentType])
                }) ?? new List<DocumentModel>();
            }

            return new List<DocumentModel>();
        }

        private async Task OpenDocument(DocumentModel document)
        {
            ShowLoader(true);

            try
            {
                FileData? fileData = null;

                // House rules are fetched from the URL kept in Id; other documents are downloaded
                // by their server Id.
                if (_documentType == DocumentType.HouseRules)
                {
                    var response = await _documentRemoteService.DownloadDocumentFromUrl(document.DocumentName!, document.Id!);
                    fileData = response?.Data;
                }
                else
                {
                    var response = await _documentRemoteService.DownloadDocument(document.Id!);
                    fileData = response?.Data;
                }

                // Nothing is saved if the download returned no data, and the loader is hidden
                // either way.
                if (fileData != null)
                {
                    await _downloadsManager.SaveFile(fileData);
                }
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Maps a deep-link category key to a document type and translated title; an unknown key
        /// gives null, and CanPreloadDeeplinkData then returns false.
        /// </summary>
        private DocumentCategory? GetDocumentCategory(string category)
        {
            DocumentCategory? documentCategory = null;
            switch (category)
            {
                case "covidtestrequired":
                    documentCategory = new DocumentCategory
                    {
                        DocumentType = DocumentType.CovidDocument,
                        Title = Translator[StringConstants.CovidLinkUpdates]
                    };

                    break;
                case "sendanenquiry":
                    documentCategory = new DocumentCategory
                    {
                        DocumentType = DocumentType.Enquiries,
                        Title = Translator[StringConstants.SendEnquiry]
                    };

                    break;
                case "backtoworkguide":
                    documentCategory = new DocumentCategory
                    {
                        DocumentType = DocumentType.WorkSafeDocument,
                        Title = Translator[StringConstants.WorkSafeGuide]
                    };

                    break;
                case "hygieneracheckli":
                    documentCategory = new DocumentCategory
                    {
                        DocumentType = DocumentType.HygieneChecklist,
                        Title = Translator[StringConstants.HouseRules]
                    };

                    break;
                default:
                    break;
            }

            return documentCategory;
        }

        /// <summary>
        /// When no country is selected every centre passes; otherwise only centres whose ISO code
        /// is among the selected countries pass.
        /// </summary>
        private bool FilterDocumentCentres(DocumentCentreFilter documentCentre)
            => FilterState.Countries.Count <= 0 || FilterState.Countries.Select(country => country.CountryIsoCode).Contains(documentCentre.CountryIsoCode);
    }
}
