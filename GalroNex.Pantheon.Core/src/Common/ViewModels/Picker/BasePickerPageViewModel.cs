using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker
{
    /// <summary>
    /// Base of the list pickers: shows the items of the <see cref="PickerParameters"/> passed under
    /// <see cref="NavigationKeys.PickerParameters"/>, toggles them on tap and goes back on completion.
    /// Subclasses decide how many items may be selected and what completing passes back.
    /// </summary>
    public abstract class BasePickerPageViewModel : BaseViewModel
    {
        private readonly IDebounceDispatcher _debounceDispatcher;
        private string _buttonText;
        private bool _isThresholdLoading;

        protected BasePickerPageViewModel(IBaseService baseService, IDebounceDispatcher debounceDispatcher)
            : base(baseService)
        {
            _debounceDispatcher = debounceDispatcher;
            ItemsSource.CollectionChanged += ItemsSource_CollectionChanged;
            CompleteSelectionCommand = new AsyncCommand(ExecuteCompleteSelectionCommand, () => CanExecuteCompleteSelectionCommand, allowsMultipleExecutions: false);
            ItemSelectedCommand = new AsyncCommand<PickerSelectableItem>(item => item is null ? Task.CompletedTask : ExecuteItemSelectedCommand(item));
            LoadMoreCommand = new AsyncCommand(LoadMoreAsync, allowsMultipleExecutions: false);
        }

        /// <summary>The parameters the opening screen passed.</summary>
        public PickerParameters Config { get; protected set; } = new PickerParameters();

        /// <summary>Every item, including those a search hides.</summary>
        protected List<PickerSelectableItem> OriginalSelectableItemsSource { get; } = new List<PickerSelectableItem>();

        /// <summary>The items shown.</summary>
        public ObservableRangeCollection<PickerSelectableItem> ItemsSource { get; } = new ObservableRangeCollection<PickerSelectableItem>();

        public string ButtonText
        {
            get => _buttonText;
            set => SetProperty(ref _buttonText, value);
        }

        /// <summary>True while more items are being loaded at the end of the list.</summary>
        public bool IsThresholdLoading
        {
            get => _isThresholdLoading;
            set => SetProperty(ref _isThresholdLoading, value);
        }

        public IAsyncCommand CompleteSelectionCommand { get; }

        public IAsyncCommand<PickerSelectableItem> ItemSelectedCommand { get; }

        public IAsyncCommand LoadMoreCommand { get; }

        public virtual bool CanExecuteCompleteSelectionCommand => !IsBusy;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(NavigationKeys.PickerParameters, out PickerParameters config) && config is not null)
            {
                Config = config;
            }

            if (navigationParameters.TryGetValue(NavigationKeys.Title, out string title))
            {
                Title = title;
            }

            IEnumerable source = null;
            if (Config.ItemsSourceFactory is not null)
            {
                var response = await Config.ItemsSourceFactory();
                source = response?.IsSuccessful == true ? response.Data : null;
            }

            await InitCollection(source ?? Enumerable.Empty<object>(), hasNone: Config.HasNoneOption);
        }

        /// <summary>
        /// Wraps the items into selectable items (selected when the configuration says so) and
        /// shows them; a search replaces only the shown items.
        /// </summary>
        protected virtual Task InitCollection(IEnumerable source, bool updateItemSource = false, bool isSearch = false, bool hasNone = false)
        {
            var selectedItems = Config.SelectedItems?.Cast<object>().ToList() ?? new List<object>();
            var items = source.Cast<object>().Select(item => new PickerSelectableItem
            {
                Item = item,
                Id = Config.IdSelector?.Invoke(item) ?? item?.ToString(),
                Title = Config.TitleSelector?.Invoke(item) ?? item?.ToString(),
                Description = Config.DescriptionSelector?.Invoke(item),
                IsDisabled = Config.IsDisabledSelector?.Invoke(item) ?? false,
                IsSelected = Config.CheckIsSelectedFunc?.Invoke(item) ?? selectedItems.Contains(item)
            }).ToList();

            if (!isSearch)
            {
                if (!updateItemSource)
                {
                    OriginalSelectableItemsSource.Clear();
                }

                OriginalSelectableItemsSource.AddRange(items);
                InsertNoneOptionIntoItemSource(hasNone);
                ItemsSource.ReplaceRange(OriginalSelectableItemsSource);
            }
            else
            {
                ItemsSource.ReplaceRange(items);
            }

            CompleteSelectionCommand.RaiseCanExecuteChanged();
            return Task.CompletedTask;
        }

        protected virtual void InsertNoneOptionIntoItemSource(bool hasNone)
        {
        }

        protected virtual void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>Toggles the tapped item and tells the opening screen.</summary>
        protected virtual Task ExecuteItemSelectedCommand(PickerSelectableItem selectableItem)
        {
            if (!selectableItem.IsDisabled)
            {
                selectableItem.IsSelected = !selectableItem.IsSelected;
                Config.ItemSelected?.Invoke(selectableItem.Item, selectableItem.IsSelected);
            }

            return Task.CompletedTask;
        }

        /// <summary>Closes the picker; subclasses pass the selection back after this.</summary>
        protected virtual Task ExecuteCompleteSelectionCommand() => NavigationService.NavigateBackAsync();

        private async Task LoadMoreAsync()
        {
            if (Config.ThresholdSourceLoadingFactory is null)
            {
                return;
            }

            IsThresholdLoading = true;
            try
            {
                var more = await Config.ThresholdSourceLoadingFactory();
                if (more is not null)
                {
                    await InitCollection(more, updateItemSource: true);
                }
            }
            finally
            {
                IsThresholdLoading = false;
            }
        }
    }
}
