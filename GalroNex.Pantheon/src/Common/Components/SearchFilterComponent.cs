using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Behaviors;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A search entry above the sort and filter bar. Typing runs SearchCommand and, after
    /// DebounceSearchDelay milliseconds without typing, DebounceSearchCommand, both with the text;
    /// the return key runs SearchReturnCommand, the clear mark empties the text and runs
    /// SearchCancelCommand, and focus changes run FocusChangedCommand with the focus state.
    /// With a DebounceSearchCommand, Text takes the typed text only after that command has run
    /// with it, so the command still sees the text searched before.
    /// </summary>
    public class SearchFilterComponent : StackLayout
    {
        public static readonly BindableProperty TextProperty = Create(nameof(Text), typeof(string), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderProperty = Create(nameof(Placeholder), typeof(string));
        public static readonly BindableProperty SearchCommandProperty = Create(nameof(SearchCommand), typeof(ICommand));
        public static readonly BindableProperty SearchReturnCommandProperty = Create(nameof(SearchReturnCommand), typeof(ICommand));
        public static readonly BindableProperty SearchCancelCommandProperty = Create(nameof(SearchCancelCommand), typeof(ICommand));
        public static readonly BindableProperty DebounceSearchCommandProperty = Create(nameof(DebounceSearchCommand), typeof(ICommand));
        public static readonly BindableProperty DebounceSearchDelayProperty = Create(nameof(DebounceSearchDelay), typeof(int), 500);
        public static readonly BindableProperty FocusChangedCommandProperty = Create(nameof(FocusChangedCommand), typeof(ICommand));
        public static readonly BindableProperty SortCommandProperty = Create(nameof(SortCommand), typeof(ICommand));
        public static readonly BindableProperty FilterCommandProperty = Create(nameof(FilterCommand), typeof(ICommand));
        public static readonly BindableProperty FiltersCountProperty = Create(nameof(FiltersCount), typeof(int), 0);
        public static readonly BindableProperty IsSortingVisibleProperty = Create(nameof(IsSortingVisible), typeof(bool), true);
        public static readonly BindableProperty HasSpaceProperty = Create(nameof(HasSpace), typeof(bool), false);
        public static readonly BindableProperty IsTooltipVisibleProperty = Create(nameof(IsTooltipVisible), typeof(bool), false);
        public static readonly BindableProperty TooltipTextProperty = Create(nameof(TooltipText), typeof(string));

        private readonly Entry _entry;
        private CancellationTokenSource _debounce;

        public SearchFilterComponent()
        {
            var entry = _entry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand, ReturnType = ReturnType.Search };
            entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.OneWay, source: this));
            entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            entry.TextChanged += (sender, e) => OnTextChanged(e.NewTextValue);
            entry.Completed += (sender, e) => SearchReturnCommand?.Execute(Text);
            entry.Focused += (sender, e) => FocusChangedCommand?.Execute(true);
            entry.Unfocused += (sender, e) => FocusChangedCommand?.Execute(false);

            var clear = new Label { Text = "\u00D7", AutomationId = "SearchCancelButton", VerticalTextAlignment = TextAlignment.Center };
            clear.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Cancel) });

            var info = new Label { Text = "i", AutomationId = "SearchTooltipIcon", VerticalTextAlignment = TextAlignment.Center };
            info.SetBinding(IsVisibleProperty, new Binding(nameof(IsTooltipVisible), source: this));
            var tooltip = new TooltipBehavior();
            tooltip.SetBinding(TooltipBehavior.TextProperty, new Binding(nameof(TooltipText), source: this));
            info.Behaviors.Add(tooltip);

            var sortFilter = new SortFilterComponent { IsFilterVisible = true };
            sortFilter.SetBinding(SortFilterComponent.SortCommandProperty, new Binding(nameof(SortCommand), source: this));
            sortFilter.SetBinding(SortFilterComponent.FilterCommandProperty, new Binding(nameof(FilterCommand), source: this));
            sortFilter.SetBinding(SortFilterComponent.FiltersCountProperty, new Binding(nameof(FiltersCount), source: this));
            sortFilter.SetBinding(SortFilterComponent.IsSortingVisibleProperty, new Binding(nameof(IsSortingVisible), source: this));

            Spacing = 0;
            Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { entry, clear, info } });
            Children.Add(sortFilter);
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public ICommand SearchCommand { get => (ICommand)GetValue(SearchCommandProperty); set => SetValue(SearchCommandProperty, value); }
        public ICommand SearchReturnCommand { get => (ICommand)GetValue(SearchReturnCommandProperty); set => SetValue(SearchReturnCommandProperty, value); }
        public ICommand SearchCancelCommand { get => (ICommand)GetValue(SearchCancelCommandProperty); set => SetValue(SearchCancelCommandProperty, value); }
        public ICommand DebounceSearchCommand { get => (ICommand)GetValue(DebounceSearchCommandProperty); set => SetValue(DebounceSearchCommandProperty, value); }
        public int DebounceSearchDelay { get => (int)GetValue(DebounceSearchDelayProperty); set => SetValue(DebounceSearchDelayProperty, value); }
        public ICommand FocusChangedCommand { get => (ICommand)GetValue(FocusChangedCommandProperty); set => SetValue(FocusChangedCommandProperty, value); }
        public ICommand SortCommand { get => (ICommand)GetValue(SortCommandProperty); set => SetValue(SortCommandProperty, value); }
        public ICommand FilterCommand { get => (ICommand)GetValue(FilterCommandProperty); set => SetValue(FilterCommandProperty, value); }
        public int FiltersCount { get => (int)GetValue(FiltersCountProperty); set => SetValue(FiltersCountProperty, value); }
        public bool IsSortingVisible { get => (bool)GetValue(IsSortingVisibleProperty); set => SetValue(IsSortingVisibleProperty, value); }
        public bool HasSpace { get => (bool)GetValue(HasSpaceProperty); set => SetValue(HasSpaceProperty, value); }
        public bool IsTooltipVisible { get => (bool)GetValue(IsTooltipVisibleProperty); set => SetValue(IsTooltipVisibleProperty, value); }
        public string TooltipText { get => (string)GetValue(TooltipTextProperty); set => SetValue(TooltipTextProperty, value); }

        private static BindableProperty Create(string name, System.Type type, object defaultValue = null, BindingMode defaultBindingMode = BindingMode.OneWay) =>
            BindableProperty.Create(name, type, typeof(SearchFilterComponent), defaultValue, defaultBindingMode);

        private void OnTextChanged(string text)
        {
            SearchCommand?.Execute(text);

            _debounce?.Cancel();
            if (DebounceSearchCommand == null)
            {
                Text = text;
                return;
            }

            var debounce = _debounce = new CancellationTokenSource();
            Task.Delay(DebounceSearchDelay, debounce.Token).ContinueWith(
                task => Device.BeginInvokeOnMainThread(() =>
                {
                    if (debounce.IsCancellationRequested)
                    {
                        return;
                    }

                    DebounceSearchCommand?.Execute(text);
                    Text = text;
                }),
                debounce.Token, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
        }

        private void Cancel()
        {
            _entry.Text = string.Empty;
            SearchCancelCommand?.Execute(string.Empty);
        }
    }
}
