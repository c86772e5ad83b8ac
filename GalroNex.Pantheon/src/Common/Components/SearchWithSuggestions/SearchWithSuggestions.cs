// SearchWithSuggestions: a search entry with its suggestion list beneath, used by the pages (SearchForCentresComponent, SelectHostPage, TeamMembersPage, InviteAttendeesPage).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.SearchWithSuggestions
{
    /// <summary>
    /// Each change of the typed text runs SearchCommand with the text at once and
    /// DebounceSearchCommand once typing has paused for DebounceSearchDelay milliseconds; clearing
    /// the text runs ClearCommand, the keyboard's return key ReturnCommand. Suggestions are listed
    /// under the entry with ItemDataTemplate (or ItemDataTemplateSelector).
    /// </summary>
    public class SearchWithSuggestions : StackLayout
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(SearchWithSuggestions), null, BindingMode.TwoWay);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(SearchWithSuggestions));

        public static readonly BindableProperty PlaceholderColorProperty =
            BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(SearchWithSuggestions), Color.Default);

        public static readonly BindableProperty ReturnTypeProperty =
            BindableProperty.Create(nameof(ReturnType), typeof(ReturnType), typeof(SearchWithSuggestions), ReturnType.Search);

        public static readonly BindableProperty SearchFieldHeightProperty =
            BindableProperty.Create(nameof(SearchFieldHeight), typeof(double), typeof(SearchWithSuggestions), -1d);

        public static readonly BindableProperty SearchCommandProperty =
            BindableProperty.Create(nameof(SearchCommand), typeof(ICommand), typeof(SearchWithSuggestions));

        public static readonly BindableProperty DebounceSearchCommandProperty =
            BindableProperty.Create(nameof(DebounceSearchCommand), typeof(ICommand), typeof(SearchWithSuggestions));

        public static readonly BindableProperty DebounceSearchDelayProperty =
            BindableProperty.Create(nameof(DebounceSearchDelay), typeof(int), typeof(SearchWithSuggestions), 500);

        public static readonly BindableProperty ReturnCommandProperty =
            BindableProperty.Create(nameof(ReturnCommand), typeof(ICommand), typeof(SearchWithSuggestions));

        public static readonly BindableProperty ClearCommandProperty =
            BindableProperty.Create(nameof(ClearCommand), typeof(ICommand), typeof(SearchWithSuggestions));

        public static readonly BindableProperty FocusChangedCommandProperty =
            BindableProperty.Create(nameof(FocusChangedCommand), typeof(ICommand), typeof(SearchWithSuggestions));

        public static readonly BindableProperty SuggestionsProperty =
            BindableProperty.Create(nameof(Suggestions), typeof(IEnumerable), typeof(SearchWithSuggestions),
                propertyChanged: (bindable, oldValue, newValue) => ((SearchWithSuggestions)bindable).OnSuggestionsChanged(oldValue, newValue));

        public static readonly BindableProperty ItemDataTemplateProperty =
            BindableProperty.Create(nameof(ItemDataTemplate), typeof(DataTemplate), typeof(SearchWithSuggestions),
                propertyChanged: (bindable, oldValue, newValue) => ((SearchWithSuggestions)bindable).UpdateItemTemplate());

        public static readonly BindableProperty ItemDataTemplateSelectorProperty =
            BindableProperty.Create(nameof(ItemDataTemplateSelector), typeof(DataTemplateSelector), typeof(SearchWithSuggestions),
                propertyChanged: (bindable, oldValue, newValue) => ((SearchWithSuggestions)bindable).UpdateItemTemplate());

        /// <summary>
        /// When true, returning a search closes the suggestion list and leaves the field, until the
        /// text changes again; when false the list stays as long as there are suggestions.
        /// </summary>
        public static readonly BindableProperty ShouldModifyViewOnSearchSelectedProperty =
            BindableProperty.Create(nameof(ShouldModifyViewOnSearchSelected), typeof(bool), typeof(SearchWithSuggestions), true);

        public static readonly BindableProperty IsBottomBorderVisibleProperty =
            BindableProperty.Create(nameof(IsBottomBorderVisible), typeof(bool), typeof(SearchWithSuggestions), true);

        public static readonly BindableProperty ErrorsProperty =
            BindableProperty.Create(nameof(Errors), typeof(List<string>), typeof(SearchWithSuggestions),
                propertyChanged: (bindable, oldValue, newValue) => ((SearchWithSuggestions)bindable).UpdateError());

        public static readonly BindableProperty IsDirtyProperty =
            BindableProperty.Create(nameof(IsDirty), typeof(bool), typeof(SearchWithSuggestions), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((SearchWithSuggestions)bindable).UpdateError());

        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(SearchWithSuggestions), true,
                propertyChanged: (bindable, oldValue, newValue) => ((SearchWithSuggestions)bindable).UpdateError());

        public static readonly BindableProperty IsValidationEnabledProperty =
            BindableProperty.Create(nameof(IsValidationEnabled), typeof(bool), typeof(SearchWithSuggestions), false,
                propertyChanged: (bindable, oldValue, newValue) => ((SearchWithSuggestions)bindable).UpdateError());

        private readonly Entry entry;
        private readonly Label errorLabel;
        private readonly StackLayout suggestionsLayout;
        private CancellationTokenSource debounceTokenSource;
        private bool suggestionsClosed;

        public SearchWithSuggestions()
        {
            Spacing = 0;

            entry = new Entry { AutomationId = "SearchEntry" };
            entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            entry.SetBinding(Entry.PlaceholderColorProperty, new Binding(nameof(PlaceholderColor), source: this));
            entry.SetBinding(Entry.ReturnTypeProperty, new Binding(nameof(ReturnType), source: this));
            entry.SetBinding(HeightRequestProperty, new Binding(nameof(SearchFieldHeight), source: this));
            entry.TextChanged += OnEntryTextChanged;
            entry.Completed += OnEntryCompleted;
            entry.Focused += (sender, e) => Execute(FocusChangedCommand, true);
            entry.Unfocused += (sender, e) => Execute(FocusChangedCommand, false);

            errorLabel = new Label { AutomationId = "ErrorsLabel", FontSize = 14, IsVisible = false };

            var border = new BoxView { HeightRequest = 1, Color = Color.LightGray };
            border.SetBinding(IsVisibleProperty, new Binding(nameof(IsBottomBorderVisible), source: this));

            suggestionsLayout = new StackLayout { Spacing = 0, IsVisible = false };
            suggestionsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(Suggestions), source: this));

            Children.Add(entry);
            Children.Add(errorLabel);
            Children.Add(border);
            Children.Add(suggestionsLayout);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public Color PlaceholderColor
        {
            get => (Color)GetValue(PlaceholderColorProperty);
            set => SetValue(PlaceholderColorProperty, value);
        }

        public ReturnType ReturnType
        {
            get => (ReturnType)GetValue(ReturnTypeProperty);
            set => SetValue(ReturnTypeProperty, value);
        }

        public double SearchFieldHeight
        {
            get => (double)GetValue(SearchFieldHeightProperty);
            set => SetValue(SearchFieldHeightProperty, value);
        }

        public ICommand SearchCommand
        {
            get => (ICommand)GetValue(SearchCommandProperty);
            set => SetValue(SearchCommandProperty, value);
        }

        public ICommand DebounceSearchCommand
        {
            get => (ICommand)GetValue(DebounceSearchCommandProperty);
            set => SetValue(DebounceSearchCommandProperty, value);
        }

        public int DebounceSearchDelay
        {
            get => (int)GetValue(DebounceSearchDelayProperty);
            set => SetValue(DebounceSearchDelayProperty, value);
        }

        public ICommand ReturnCommand
        {
            get => (ICommand)GetValue(ReturnCommandProperty);
            set => SetValue(ReturnCommandProperty, value);
        }

        public ICommand ClearCommand
        {
            get => (ICommand)GetValue(ClearCommandProperty);
            set => SetValue(ClearCommandProperty, value);
        }

        public ICommand FocusChangedCommand
        {
            get => (ICommand)GetValue(FocusChangedCommandProperty);
            set => SetValue(FocusChangedCommandProperty, value);
        }

        public IEnumerable Suggestions
        {
            get => (IEnumerable)GetValue(SuggestionsProperty);
            set => SetValue(SuggestionsProperty, value);
        }

        public DataTemplate ItemDataTemplate
        {
            get => (DataTemplate)GetValue(ItemDataTemplateProperty);
            set => SetValue(ItemDataTemplateProperty, value);
        }

        public DataTemplateSelector ItemDataTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(ItemDataTemplateSelectorProperty);
            set => SetValue(ItemDataTemplateSelectorProperty, value);
        }

        public bool ShouldModifyViewOnSearchSelected
        {
            get => (bool)GetValue(ShouldModifyViewOnSearchSelectedProperty);
            set => SetValue(ShouldModifyViewOnSearchSelectedProperty, value);
        }

        public bool IsBottomBorderVisible
        {
            get => (bool)GetValue(IsBottomBorderVisibleProperty);
            set => SetValue(IsBottomBorderVisibleProperty, value);
        }

        public List<string> Errors
        {
            get => (List<string>)GetValue(ErrorsProperty);
            set => SetValue(ErrorsProperty, value);
        }

        public bool IsDirty
        {
            get => (bool)GetValue(IsDirtyProperty);
            set => SetValue(IsDirtyProperty, value);
        }

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public bool IsValidationEnabled
        {
            get => (bool)GetValue(IsValidationEnabledProperty);
            set => SetValue(IsValidationEnabledProperty, value);
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.OldTextValue == e.NewTextValue)
            {
                return;
            }

            IsDirty = true;
            suggestionsClosed = false;
            UpdateSuggestionsVisibility();

            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                debounceTokenSource?.Cancel();
                Execute(ClearCommand, null);
                return;
            }

            Execute(SearchCommand, e.NewTextValue);
            _ = DebounceSearchAsync(e.NewTextValue);
        }

        private async Task DebounceSearchAsync(string text)
        {
            debounceTokenSource?.Cancel();
            var tokenSource = debounceTokenSource = new CancellationTokenSource();
            try
            {
                await Task.Delay(Math.Max(0, DebounceSearchDelay), tokenSource.Token);
            }
            catch (TaskCanceledException)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                if (!tokenSource.IsCancellationRequested)
                {
                    Execute(DebounceSearchCommand, text);
                }
            });
        }

        private void OnEntryCompleted(object sender, EventArgs e)
        {
            debounceTokenSource?.Cancel();
            Execute(ReturnCommand, Text);

            if (ShouldModifyViewOnSearchSelected)
            {
                suggestionsClosed = true;
                UpdateSuggestionsVisibility();
                entry.Unfocus();
            }
        }

        private void OnSuggestionsChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= OnSuggestionsCollectionChanged;
            }

            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += OnSuggestionsCollectionChanged;
            }

            UpdateSuggestionsVisibility();
        }

        private void OnSuggestionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => UpdateSuggestionsVisibility();

        private void UpdateItemTemplate()
        {
            if (ItemDataTemplateSelector != null)
            {
                BindableLayout.SetItemTemplateSelector(suggestionsLayout, ItemDataTemplateSelector);
            }
            else
            {
                BindableLayout.SetItemTemplate(suggestionsLayout, ItemDataTemplate);
            }
        }

        private void UpdateSuggestionsVisibility()
        {
            suggestionsLayout.IsVisible = !suggestionsClosed && Suggestions != null && Suggestions.Cast<object>().Any();
        }

        private void UpdateError()
        {
            var error = IsDirty && !IsValid && IsValidationEnabled ? Errors?.FirstOrDefault() : null;
            errorLabel.Text = error;
            errorLabel.IsVisible = !string.IsNullOrEmpty(error);
        }

        private static void Execute(ICommand command, object parameter)
        {
            if (command?.CanExecute(parameter) == true)
            {
                command.Execute(parameter);
            }
        }
    }
}
