using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A one-line input: an entry between optional borders, with a leading and a trailing image, a
    /// description and the first validation error under it.
    /// </summary>
    public class TextField : BaseTextField
    {
        public static readonly BindableProperty MaxLengthProperty =
            BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(TextField), int.MaxValue);

        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(TextField), Keyboard.Default);

        public static readonly BindableProperty ReturnTypeProperty =
            BindableProperty.Create(nameof(ReturnType), typeof(ReturnType), typeof(TextField), ReturnType.Default);

        public static readonly BindableProperty IsPasswordProperty =
            BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(TextField), false);

        public static readonly BindableProperty IsReadOnlyProperty =
            BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(TextField), false);

        public static readonly BindableProperty IsOnlyDigitsProperty =
            BindableProperty.Create(nameof(IsOnlyDigits), typeof(bool), typeof(TextField), false);

        public static readonly BindableProperty CanPasteProperty =
            BindableProperty.Create(nameof(CanPaste), typeof(bool), typeof(TextField), true);

        public static readonly BindableProperty DescriptionProperty =
            BindableProperty.Create(nameof(Description), typeof(string), typeof(TextField));

        public static readonly BindableProperty IsDescriptionVisibleProperty =
            BindableProperty.Create(nameof(IsDescriptionVisible), typeof(bool), typeof(TextField), false);

        public static readonly BindableProperty LeadingImageSourceProperty =
            BindableProperty.Create(nameof(LeadingImageSource), typeof(ImageSource), typeof(TextField));

        public static readonly BindableProperty TrailingImageSourceProperty =
            BindableProperty.Create(nameof(TrailingImageSource), typeof(ImageSource), typeof(TextField));

        public static readonly BindableProperty TrailingImageCommandProperty =
            BindableProperty.Create(nameof(TrailingImageCommand), typeof(ICommand), typeof(TextField));

        public static readonly BindableProperty OnFocusChangedCommandProperty =
            BindableProperty.Create(nameof(OnFocusChangedCommand), typeof(ICommand), typeof(TextField));

        public static readonly BindableProperty TextChangedCommandProperty =
            BindableProperty.Create(nameof(TextChangedCommand), typeof(ICommand), typeof(TextField));

        private readonly Label _errorLabel;

        public TextField()
        {
            Control = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
            Control.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            Control.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            Control.SetBinding(Entry.PlaceholderColorProperty, new Binding(nameof(PlaceholderColor), source: this));
            Control.SetBinding(Entry.TextColorProperty, new Binding(nameof(TextColor), source: this));
            Control.SetBinding(InputView.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));
            Control.SetBinding(InputView.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
            Control.SetBinding(InputView.IsReadOnlyProperty, new Binding(nameof(IsReadOnly), source: this));
            Control.SetBinding(Entry.ReturnTypeProperty, new Binding(nameof(ReturnType), source: this));
            Control.SetBinding(Entry.IsPasswordProperty, new Binding(nameof(IsPassword), source: this));
            Control.Completed += (sender, e) => Execute(OnCompleteCommand, this);
            Control.Focused += (sender, e) => Execute(OnFocusChangedCommand, true);
            Control.Unfocused += (sender, e) =>
            {
                // Leaving the entry marks the field dirty, as MultilinePlaceholderTextField does: its errors show from then on.
                IsDirty = true;
                Execute(OnFocusChangedCommand, false);
            };
            Control.TextChanged += OnControlTextChanged;

            var leadingImage = new Image { VerticalOptions = LayoutOptions.Center };
            leadingImage.SetBinding(Image.SourceProperty, new Binding(nameof(LeadingImageSource), source: this));

            var trailingImage = new Image { VerticalOptions = LayoutOptions.Center };
            trailingImage.SetBinding(Image.SourceProperty, new Binding(nameof(TrailingImageSource), source: this));
            trailingImage.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Execute(TrailingImageCommand, null)) });

            var trailingContent = new ContentView();
            trailingContent.SetBinding(ContentView.ContentProperty, new Binding(nameof(TrailingContent), source: this));

            var topBorder = new HorizontalSeparator();
            topBorder.SetBinding(IsVisibleProperty, new Binding(nameof(IsTopBorderVisible), source: this));
            topBorder.SetBinding(BaseSeparator.LineColorProperty, new Binding(nameof(BorderColor), source: this));

            var bottomBorder = new HorizontalSeparator();
            bottomBorder.SetBinding(IsVisibleProperty, new Binding(nameof(IsBottomBorderVisible), source: this));
            bottomBorder.SetBinding(BaseSeparator.LineColorProperty, new Binding(nameof(BorderColor), source: this));

            var description = new Label();
            description.SetBinding(Label.TextProperty, new Binding(nameof(Description), source: this));
            description.SetBinding(IsVisibleProperty, new Binding(nameof(IsDescriptionVisible), source: this));

            _errorLabel = new Label { IsVisible = false };

            Children.Add(new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    topBorder,
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { leadingImage, Control, trailingImage, trailingContent } },
                    bottomBorder,
                    description,
                    _errorLabel
                }
            });
        }

        /// <summary>
        /// The entry that holds the text.
        /// </summary>
        public Entry Control { get; }

        public int MaxLength
        {
            get => (int)GetValue(MaxLengthProperty);
            set => SetValue(MaxLengthProperty, value);
        }

        public Keyboard Keyboard
        {
            get => (Keyboard)GetValue(KeyboardProperty);
            set => SetValue(KeyboardProperty, value);
        }

        public ReturnType ReturnType
        {
            get => (ReturnType)GetValue(ReturnTypeProperty);
            set => SetValue(ReturnTypeProperty, value);
        }

        public bool IsPassword
        {
            get => (bool)GetValue(IsPasswordProperty);
            set => SetValue(IsPasswordProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public bool IsOnlyDigits
        {
            get => (bool)GetValue(IsOnlyDigitsProperty);
            set => SetValue(IsOnlyDigitsProperty, value);
        }

        public bool CanPaste
        {
            get => (bool)GetValue(CanPasteProperty);
            set => SetValue(CanPasteProperty, value);
        }

        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        public bool IsDescriptionVisible
        {
            get => (bool)GetValue(IsDescriptionVisibleProperty);
            set => SetValue(IsDescriptionVisibleProperty, value);
        }

        public ImageSource LeadingImageSource
        {
            get => (ImageSource)GetValue(LeadingImageSourceProperty);
            set => SetValue(LeadingImageSourceProperty, value);
        }

        public ImageSource TrailingImageSource
        {
            get => (ImageSource)GetValue(TrailingImageSourceProperty);
            set => SetValue(TrailingImageSourceProperty, value);
        }

        public ICommand TrailingImageCommand
        {
            get => (ICommand)GetValue(TrailingImageCommandProperty);
            set => SetValue(TrailingImageCommandProperty, value);
        }

        public ICommand OnFocusChangedCommand
        {
            get => (ICommand)GetValue(OnFocusChangedCommandProperty);
            set => SetValue(OnFocusChangedCommandProperty, value);
        }

        public ICommand TextChangedCommand
        {
            get => (ICommand)GetValue(TextChangedCommandProperty);
            set => SetValue(TextChangedCommandProperty, value);
        }

        /// <summary>
        /// Focuses the entry.
        /// </summary>
        public new bool Focus() => Control.Focus();

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(Errors) || propertyName == nameof(IsDirty) || propertyName == nameof(IsValid) || propertyName == nameof(IsValidationEnabled))
            {
                // Only the first error is shown, and only once the field is dirty, invalid and validated.
                var error = IsDirty && !IsValid && IsValidationEnabled ? Errors?.FirstOrDefault() : null;
                _errorLabel.Text = error;
                _errorLabel.IsVisible = error != null;
            }
        }

        private void OnControlTextChanged(object sender, TextChangedEventArgs e)
        {
            if (IsOnlyDigits && e.NewTextValue != null && !e.NewTextValue.All(char.IsDigit))
            {
                Control.Text = new string(e.NewTextValue.Where(char.IsDigit).ToArray());
                return;
            }

            Execute(TextChangedCommand, e.NewTextValue);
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
