/*
 * Builds a tappable picker row: an optional check mark, a stack holding the title and
 * selected-text labels, and an optional chevron, laid over a one-cell grid with thin top and
 * bottom borders. The constructor binds every child to the control's own bindable properties, so
 * setting or binding those properties updates the row directly. A tap goes through Pick, which
 * forwards to the bound Command only when the control is enabled and the command allows it.
 * HasError recolours the bottom border, IsSelectedTextOnTop reorders the two labels through
 * ArrangeTexts, and SelectedText shows or hides its label.
 */
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Core.Common;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// Cross platform implementation of Picker
    /// </summary>
    public partial class Picker : ContentView
    {
        #region Properties

        /// <summary>
        /// Backing BindableProperty. Text of the currently selected item.
        /// </summary>
        public static readonly BindableProperty SelectedTextProperty = BindableProperty.Create(
            nameof(SelectedText),
            typeof(string),
            typeof(Picker),
            propertyChanged: OnSelectedTextChanged);

        /// <summary>
        /// The picker's title; it stands alone as a placeholder until a text is selected.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(Picker));

        /// <summary>
        /// Taps do nothing until a command is set, because Pick treats a null Command as not
        /// executable.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Picker));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Picker));

        public static readonly BindableProperty IsTopBorderVisibleProperty =
            BindableProperty.Create(nameof(IsTopBorderVisible), typeof(bool), typeof(Picker), true);

        public static readonly BindableProperty IsBottomBorderVisibleProperty =
            BindableProperty.Create(nameof(IsBottomBorderVisible), typeof(bool), typeof(Picker), true);

        public static readonly BindableProperty IsRightChevronIconVisibleProperty =
            BindableProperty.Create(nameof(IsRightChevronIconVisible), typeof(bool), typeof(Picker), true);

        public static readonly BindableProperty IsLeftSuccessIconVisibleProperty =
            BindableProperty.Create(nameof(IsLeftSuccessIconVisible), typeof(bool), typeof(Picker), false);

        /// <summary>
        /// Sets only the colour, red on true and light gray on false; the border's visibility is
        /// bound separately, so with IsBottomBorderVisible false an error shows no red line.
        /// </summary>
        public static readonly BindableProperty HasErrorProperty =
            BindableProperty.Create(nameof(HasError), typeof(bool), typeof(Picker), false,
                propertyChanged: (b, o, n) => ((Picker)b)._bottomBorder.Color = (bool)n ? Color.Red : Color.LightGray);

        /// <summary>
        /// When set, the selected text is shown above the title instead of below it.
        /// </summary>
        public static readonly BindableProperty IsSelectedTextOnTopProperty =
            BindableProperty.Create(nameof(IsSelectedTextOnTop), typeof(bool), typeof(Picker), false,
                propertyChanged: (b, o, n) => ((Picker)b).ArrangeTexts());

        /// <summary>
        /// Tail truncation by default, so long selected text is cut at its end rather than
        /// wrapping.
        /// </summary>
        public static readonly BindableProperty SelectedTextLineBreakModeProperty =
            BindableProperty.Create(nameof(SelectedTextLineBreakMode), typeof(LineBreakMode), typeof(Picker), LineBreakMode.TailTruncation);

        public static readonly BindableProperty TextLineBreakModeProperty =
            BindableProperty.Create(nameof(TextLineBreakMode), typeof(LineBreakMode), typeof(Picker), LineBreakMode.TailTruncation);

        #endregion

        private readonly Label _textLabel = new Label();
        /// <summary>
        /// Starts hidden; OnSelectedTextChanged shows it only once SelectedText becomes non-empty,
        /// so an unselected picker shows just the title.
        /// </summary>
        private readonly Label _selectedTextLabel = new Label { IsVisible = false };
        /// <summary>
        /// Kept as a field, unlike the top border, because the HasError callback recolours it after
        /// construction.
        /// </summary>
        private readonly BoxView _bottomBorder = new BoxView { HeightRequest = 1, Color = Color.LightGray, VerticalOptions = LayoutOptions.End };
        /// <summary>
        /// Holds exactly the two labels, in the order ArrangeTexts puts them.
        /// </summary>
        private readonly StackLayout _texts = new StackLayout { Spacing = 2, VerticalOptions = LayoutOptions.Center };

        public Picker()
        {
            // Each binding names this control as its source, so the labels follow the control's
            // properties whatever BindingContext the page gives it.
            _textLabel.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            _textLabel.SetBinding(Label.LineBreakModeProperty, new Binding(nameof(TextLineBreakMode), source: this));
            _selectedTextLabel.SetBinding(Label.TextProperty, new Binding(nameof(SelectedText), source: this));
            _selectedTextLabel.SetBinding(Label.LineBreakModeProperty, new Binding(nameof(SelectedTextLineBreakMode), source: this));
            // Needed here because the IsSelectedTextOnTop callback does not run for its default of
            // false; without this call the text stack would stay empty.
            ArrangeTexts();

            var topBorder = new BoxView { HeightRequest = 1, Color = Color.LightGray, VerticalOptions = LayoutOptions.Start };
            topBorder.SetBinding(IsVisibleProperty, new Binding(nameof(IsTopBorderVisible), source: this));
            _bottomBorder.SetBinding(IsVisibleProperty, new Binding(nameof(IsBottomBorderVisible), source: this));

            // A check mark given as a Unicode escape, hidden until IsLeftSuccessIconVisible is
            // set.
            var successIcon = new Label { Text = "\u2713", VerticalOptions = LayoutOptions.Center };
            successIcon.SetBinding(IsVisibleProperty, new Binding(nameof(IsLeftSuccessIconVisible), source: this));
            var chevron = new Label { Text = ">", VerticalOptions = LayoutOptions.Center };
            chevron.SetBinding(IsVisibleProperty, new Binding(nameof(IsRightChevronIconVisible), source: this));

            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(16, 12),
                Children = { successIcon, _texts, chevron }
            };
            // Lets the text column take all spare width, which pushes the chevron to the right
            // edge.
            _texts.HorizontalOptions = LayoutOptions.FillAndExpand;

            // The row and both borders share the grid's single cell and overlap; the borders'
            // Start and End vertical options place them at the top and bottom of the row's height.
            var grid = new Grid { RowSpacing = 0 };
            grid.Children.Add(row);
            grid.Children.Add(topBorder);
            grid.Children.Add(_bottomBorder);
            Content = grid;

            // The recognizer sits on the whole view, so a tap anywhere on the row, labels
            // included, reaches Pick.
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Pick) });
        }

        public string SelectedText
        {
            get => (string)GetValue(SelectedTextProperty);
            set => SetValue(SelectedTextProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public bool IsTopBorderVisible
        {
            get => (bool)GetValue(IsTopBorderVisibleProperty);
            set => SetValue(IsTopBorderVisibleProperty, value);
        }

        public bool IsBottomBorderVisible
        {
            get => (bool)GetValue(IsBottomBorderVisibleProperty);
            set => SetValue(IsBottomBorderVisibleProperty, value);
        }

        public bool IsRightChevronIconVisible
        {
            get => (bool)GetValue(IsRightChevronIconVisibleProperty);
            set => SetValue(IsRightChevronIconVisibleProperty, value);
        }

        public bool IsLeftSuccessIconVisible
        {
            get => (bool)GetValue(IsLeftSuccessIconVisibleProperty);
            set => SetValue(IsLeftSuccessIconVisibleProperty, value);
        }

        public bool HasError
        {
            get => (bool)GetValue(HasErrorProperty);
            set => SetValue(HasErrorProperty, value);
        }

        public bool IsSelectedTextOnTop
        {
            get => (bool)GetValue(IsSelectedTextOnTopProperty);
            set => SetValue(IsSelectedTextOnTopProperty, value);
        }

        public LineBreakMode SelectedTextLineBreakMode
        {
            get => (LineBreakMode)GetValue(SelectedTextLineBreakModeProperty);
            set => SetValue(SelectedTextLineBreakModeProperty, value);
        }

        public LineBreakMode TextLineBreakMode
        {
            get => (LineBreakMode)GetValue(TextLineBreakModeProperty);
            set => SetValue(TextLineBreakModeProperty, value);
        }

        /// <summary>
        /// Null and empty count alike: SelectedText "" or null hides the label, while "A" shows it.
        /// </summary>
        private static void OnSelectedTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((Picker)bindable)._selectedTextLabel.IsVisible = !string.IsNullOrEmpty(newValue as string);
        }

        /// <summary>
        /// Clearing first keeps repeated toggles from adding the labels twice; with the flag true
        /// the selected text goes first, so it sits above the title.
        /// </summary>
        private void ArrangeTexts()
        {
            _texts.Children.Clear();
            _texts.Children.Add(IsSelectedTextOnTop ? _selectedTextLabel : _textLabel);
            _texts.Children.Add(IsSelectedTextOnTop ? _textLabel : _selectedTextLabel);
        }

        private void Pick()
        {
            // The "== true" comparison turns a null Command into false, and IsEnabled false blocks
            // the tap even when the command could run.
            if (IsEnabled && Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
        }
    }
}
