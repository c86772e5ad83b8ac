/*
 * Provides the shared logic for detail pages that show a paged, selectable list of T items.
 * Navigation parameters supply the category (as JSON), an active flag, a date range and a centre
 * name. Each time the page is navigated to, it sets the first-agreement date text and asks the
 * subclass to reload items. Load-more raises CurrentPage and calls the subclass's LoadItems again
 * while the category count exceeds the items held. Items are hooked up through UpdateItems, so the
 * select-all checkbox, IsAnyItemSelected and the bottom button's enabled state follow item
 * selection. Subclasses define the bottom button's action, which items select-all covers, and how
 * items load.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Documents;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Documents;
using Newtonsoft.Json;
using JetBrains.Annotations;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    public abstract partial class BaseDetailsPageViewModel<T> : BaseViewModel where T : SelectableItem
    {
        protected readonly IAgreementsRemoteService _agreementsRemoteService;
        
        /// <summary>
        /// Paging values for subclasses; CurrentPage starts at 1 and LoadMore increments it.
        /// </summary>
        protected readonly int PageSize = 10;
        
        protected int CurrentPage = 1;

        /// <summary>
        /// When false, no item counts as selected, the select-all checkbox is hidden and the
        /// select-all button does nothing.
        /// </summary>
        protected bool IsActive = true;

        /// <summary>
        /// FromDate feeds FirstAgreementDateText; both dates are kept for subclasses.
        /// </summary>
        protected DateTime? FromDate;
        protected DateTime? ToDate;
        
        [CanBeNull]
        private string _centreName;

        [CanBeNull]
        private string _categoryName;

        [CanBeNull]
        private string _bottomButtonText;

        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CategoryItem _categoryItemInfo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private readonly IAsyncCommand _bottomButtonCommand;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private readonly ICommand _selectAllCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private IAsyncCommand _loadMoreCommand;

        [CanBeNull]
        private ObservableRangeCollection<T> _items;

        private bool _isSelectAllCheckboxChecked;

        private bool isLoadingMore;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private readonly IAsyncCommand _openDocumentsCommand;

        private string _firstAgreementDateText;
        
        [CanBeNull]
        protected CategoryItem CategoryItemInfo
        {
            get => _categoryItemInfo;
            set => _categoryItemInfo = value;
        }
        
        [NotNull]
        public IAsyncCommand BottomButtonCommand => _bottomButtonCommand;
        
        [NotNull]
        public ICommand SelectAllCommand => _selectAllCommand;
        
        [CanBeNull]
        public IAsyncCommand LoadMoreCommand
        {
            get => _loadMoreCommand;
            set => _loadMoreCommand = value;
        }
        
        [NotNull]
        public IAsyncCommand OpenDocumentsCommand => _openDocumentsCommand;
        
        /// <summary>
        /// Only items that pass SelectAllIncludeItemsRule count, so selections among other items do
        /// not enable the bottom button.
        /// </summary>
        public bool IsAnyItemSelected => IsActive && Items.Where(SelectAllIncludeItemsRule).Any(item => item.IsSelected);
        
        public bool IsSeletAllCheckboxVisible => IsActive && Items.Any(SelectAllIncludeItemsRule);

        public bool IsSelectAllCheckboxChecked
        {
            get => _isSelectAllCheckboxChecked;
            set
            {
                // SetProperty reports a change only when the value differs, so selection is
                // updated only on a real toggle.
                if (SetProperty(ref _isSelectAllCheckboxChecked, value))
                {
                    OnSelectAllCheckboxValueChanged(value);
                }
            }
        }

        public bool HasItemsLeft
        {
            get
            {
                // With no category info this is null, and a lifted null > n comparison is false,
                // so nothing is reported left. With Count 25 and 20 items held it is true.
                var totalItems = CategoryItemInfo?.Count;
                var itemsToShow = Items.Count;
                
                return totalItems > itemsToShow;
            }
        }

        [CanBeNull]
        public string CentreName
        {
            get => _centreName;
            set => SetProperty(ref _centreName, value);
        }

        [CanBeNull]
        public string CategoryName
        {
            get => _categoryName;
            set => SetProperty(ref _categoryName, value);
        }

        [CanBeNull]
        public string BottomButtonText
        {
            get => _bottomButtonText;
            set => SetProperty(ref _bottomButtonText, value);
        }

        [CanBeNull]
        public ObservableRangeCollection<T> Items
        {
            get => _items;
            // UpdateItems runs after every assignment, subscribing the items' selection events and
            // refreshing the derived properties.
            set
            {
                SetProperty(ref _items, value);
                
                UpdateItems();
            }
        }

        public bool IsLoadingMore
        {
            get => isLoadingMore;
            set
            {
                SetProperty(ref isLoadingMore, value);

                // CanLoadMore depends on IsLoadingMore, so the command must re-query.
                _loadMoreCommand?.RaiseCanExecuteChanged();
            }
        }

        [CanBeNull]
        public string FirstAgreementDateText
        {
            get => _firstAgreementDateText;
            set => SetProperty(ref _firstAgreementDateText, value);
        }

        protected BaseDetailsPageViewModel(IBaseService baseService, IAgreementsRemoteService agreementsRemoteService) : base(baseService, null)
        {
            _agreementsRemoteService = agreementsRemoteService;
            _bottomButtonCommand = new CustomAsyncCommand(ExecuteBottomButtonCommand, CanExecuteBottomButtonCommand);
            _selectAllCommand = new Command(OnSelectAllButtonClicked);
            _loadMoreCommand = new CustomAsyncCommand(LoadMore, CanLoadMore);
            // Multiple executions are allowed, so a tap is not blocked while an earlier navigation
            // is still running.
            _openDocumentsCommand = new AsyncCommand(OpenDocuments, allowsMultipleExecutions: true);

            // Items is assigned after the commands because its setter runs UpdateItems, which
            // calls LoadMoreCommand.RaiseCanExecuteChanged.
            Items = new ObservableRangeCollection<T>();
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            string jsonCategoryItem = navigationParameters.GetValue<string>(NavigationConstant.CategoryItemInfo);
            // Without this parameter the category info stays unset, and HasItemsLeft stays false.
            if (jsonCategoryItem != null)
            {
                var categoryItemInfo = jsonCategoryItem.ParseJson<CategoryItem>();

                CategoryItemInfo = categoryItemInfo;
                CategoryName = categoryItemInfo.Name;
            }

            // A missing flag means active, and a missing centre name becomes an empty string.
            bool isActive = navigationParameters.GetValue(NavigationConstant.IsActive, true);
            IsActive = isActive;

            var fromDate = navigationParameters.GetValue<DateTime?>(NavigationConstant.FromDate);
            var toDate = navigationParameters.GetValue<DateTime?>(NavigationConstant.ToDate);
            FromDate = fromDate;
            ToDate = toDate;
            
            string centreName = navigationParameters.GetValue(NavigationConstant.CentreName, string.Empty);
            CentreName = centreName;
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            SetFirstAgreementDateText();
            
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Every arrival, including going back, reloads from scratch.
            await LoadItems(true, cancellationToken);
        }

        private void OnSelectAllButtonClicked()
        {
            if (IsActive)
            {
                // Toggling through the property setter triggers OnSelectAllCheckboxValueChanged.
                IsSelectAllCheckboxChecked = !IsSelectAllCheckboxChecked;
            }
        }

        private void OnSelectAllCheckboxValueChanged(bool isChecked)
        {
            bool anyNotSelected = Items.Where(SelectAllIncludeItemsRule).Any(item => !item.IsSelected);
            // Unchecking while some included item is already deselected leaves the selections
            // untouched. For example, with A, B and C selected by select-all, deselecting B by
            // hand and then unchecking keeps A and C selected. If all three were still selected,
            // unchecking would clear them all.
            if (anyNotSelected && !isChecked)
            {
                return;
            }

            foreach (T item in Items.Where(SelectAllIncludeItemsRule))
            {
                item.IsSelected = isChecked;
            }

            OnPropertyChanged(nameof(IsAnyItemSelected));
            
            BottomButtonCommand.RaiseCanExecuteChanged();
        }

        private async Task LoadMore()
        {
            ShowLoader(true);
            // The page number advances before LoadItems, which runs with reload false.
            ++CurrentPage;

            await LoadItems();
        }

        protected void UpdateItems(IEnumerable<T> selectableItems = null)
        {
            // Subclasses can pass only newly fetched items. With null, every item in Items is
            // processed.
            var itemsToUpdate = selectableItems ?? Items;

            foreach (var itemToUpdate in itemsToUpdate)
            {
                // While select-all is checked, newly added items arrive already selected.
                if (IsSelectAllCheckboxChecked)
                {
                    itemToUpdate.IsSelected = true;
                }
                
                itemToUpdate.IsSelectedChanged += OnItemSelectionChanged;
            }
            
            OnPropertyChanged(nameof(IsSeletAllCheckboxVisible));
            OnPropertyChanged(nameof(IsAnyItemSelected));
            OnPropertyChanged(nameof(HasItemsLeft));
            
            // HasItemsLeft may have changed with the item count, so load-more re-queries.
            LoadMoreCommand.RaiseCanExecuteChanged();
        }
        
        private void OnItemSelectionChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(IsAnyItemSelected));
            BottomButtonCommand.RaiseCanExecuteChanged();
        }

        private void SetFirstAgreementDateText()
        {
            // The text names the start of the date range passed in, if any.
            FirstAgreementDateText = FromDate == null
                ? null
                : Translator[TranslationConstants.AccountsProductAndServiceFirstAgreementDateString].Interpolate(new Dictionary<string, string>
                {
                    { TranslationConstants.Date, FromDate.Value.ToLongDateFormat(Translator.CurrentCultureInfo, true) }
                });
        }

        private async Task OpenDocuments()
        {
            // Opens the documents page on the agreements-and-terminations category, with a
            // translated title.
            var navigationParameters = new NavigationParameters
            {
                {
                    TranslationConstants.DocumentCategories, new DocumentCategory
                    {
                        DocumentType = DocumentType.AgreementsAndTerminations,
                        Title = Translator[TranslationConstants.Agreements]
                    }
                }
            };

            await NavigationService.NavigateAsync<DocumentsPageViewModel>(navigationParameters);
        }

        private bool CanExecuteBottomButtonCommand()
        {
            return IsAnyItemSelected;
        }

        private bool CanLoadMore()
        {
            // Load-more is blocked during any load and once the held items reach the category
            // count.
            return !IsLoading && !IsLoadingMore && HasItemsLeft;
        }

        protected abstract Task ExecuteBottomButtonCommand();
        
        /// <summary>
        /// This method returns true if selectable item of type T should be checked
        /// when select all checkbox is checked.
        /// </summary>
        /// <param name="item">The select all check box item being evaluated</param>
        /// <returns> True if selectable item of type T can be check when select all checkbox is checked</returns>
        protected abstract bool SelectAllIncludeItemsRule(T item);
        
        /// <summary>
        /// reload is true when called from navigation and false when called from LoadMore.
        /// </summary>
        protected abstract Task LoadItems(bool reload = false, CancellationToken cancellationToken = default);
    }
}
