using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// An information page body: an icon glyph (InfoImageSource), a title, a description, an
    /// optional further description and view, and a primary button.
    /// </summary>
    public class InfoPageTemplateView : StackLayout
    {
        public static readonly BindableProperty TitleProperty = Create(nameof(Title), typeof(string));
        public static readonly BindableProperty DescriptionProperty = Create(nameof(Description), typeof(string));
        public static readonly BindableProperty AdditionalDescriptionProperty = Create(nameof(AdditionalDescription), typeof(string));
        public static readonly BindableProperty AdditionalViewProperty = Create(nameof(AdditionalView), typeof(View));
        public static readonly BindableProperty InfoImageSourceProperty = Create(nameof(InfoImageSource), typeof(string));
        public static readonly BindableProperty InfoImageColorProperty = Create(nameof(InfoImageColor), typeof(Color), Color.Default);
        public static readonly BindableProperty IconFrameMarginProperty = Create(nameof(IconFrameMargin), typeof(Thickness), default(Thickness));
        public static readonly BindableProperty IsLoaderVisibleProperty = Create(nameof(IsLoaderVisible), typeof(bool), false);
        public static readonly BindableProperty IsUppercaseProperty = BindableProperty.Create(nameof(IsUppercase), typeof(bool), typeof(InfoPageTemplateView), false,
            propertyChanged: (b, o, n) => ((InfoPageTemplateView)b)._button.TextTransform = (bool)n ? TextTransform.Uppercase : TextTransform.Default);
        public static readonly BindableProperty PrimaryButtonCommandProperty = Create(nameof(PrimaryButtonCommand), typeof(ICommand));
        public static readonly BindableProperty PrimaryButtonTextProperty = Create(nameof(PrimaryButtonText), typeof(string));

        private readonly Button _button = new Button { AutomationId = "InfoPagePrimaryButton", VerticalOptions = LayoutOptions.EndAndExpand };

        public InfoPageTemplateView()
        {
            Padding = new Thickness(16);
            Spacing = 16;

            var icon = new Label { FontFamily = "Pantheon-Icons", FontSize = 48, HorizontalOptions = LayoutOptions.Center };
            icon.SetBinding(Label.TextProperty, new Binding(nameof(InfoImageSource), source: this));
            icon.SetBinding(Label.TextColorProperty, new Binding(nameof(InfoImageColor), source: this));
            icon.SetBinding(MarginProperty, new Binding(nameof(IconFrameMargin), source: this));

            var title = new Label { FontSize = 18, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            var description = new Label { HorizontalTextAlignment = TextAlignment.Center };
            description.SetBinding(Label.TextProperty, new Binding(nameof(Description), source: this));
            var additionalDescription = new Label { HorizontalTextAlignment = TextAlignment.Center };
            additionalDescription.SetBinding(Label.TextProperty, new Binding(nameof(AdditionalDescription), source: this));
            var additionalView = new ContentView();
            additionalView.SetBinding(ContentView.ContentProperty, new Binding(nameof(AdditionalView), source: this));

            var loader = new ActivityIndicator();
            loader.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(IsLoaderVisible), source: this));
            loader.SetBinding(IsVisibleProperty, new Binding(nameof(IsLoaderVisible), source: this));

            var button = _button;
            button.SetBinding(Button.TextProperty, new Binding(nameof(PrimaryButtonText), source: this));
            button.SetBinding(Button.CommandProperty, new Binding(nameof(PrimaryButtonCommand), source: this));

            Children.Add(icon);
            Children.Add(title);
            Children.Add(description);
            Children.Add(additionalDescription);
            Children.Add(additionalView);
            Children.Add(loader);
            Children.Add(button);
        }

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public string Description { get => (string)GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }
        public string AdditionalDescription { get => (string)GetValue(AdditionalDescriptionProperty); set => SetValue(AdditionalDescriptionProperty, value); }
        public View AdditionalView { get => (View)GetValue(AdditionalViewProperty); set => SetValue(AdditionalViewProperty, value); }
        public string InfoImageSource { get => (string)GetValue(InfoImageSourceProperty); set => SetValue(InfoImageSourceProperty, value); }
        public Color InfoImageColor { get => (Color)GetValue(InfoImageColorProperty); set => SetValue(InfoImageColorProperty, value); }
        public Thickness IconFrameMargin { get => (Thickness)GetValue(IconFrameMarginProperty); set => SetValue(IconFrameMarginProperty, value); }
        public bool IsLoaderVisible { get => (bool)GetValue(IsLoaderVisibleProperty); set => SetValue(IsLoaderVisibleProperty, value); }
        public bool IsUppercase { get => (bool)GetValue(IsUppercaseProperty); set => SetValue(IsUppercaseProperty, value); }
        public ICommand PrimaryButtonCommand { get => (ICommand)GetValue(PrimaryButtonCommandProperty); set => SetValue(PrimaryButtonCommandProperty, value); }
        public string PrimaryButtonText { get => (string)GetValue(PrimaryButtonTextProperty); set => SetValue(PrimaryButtonTextProperty, value); }

        private static BindableProperty Create(string name, System.Type type, object defaultValue = null) =>
            BindableProperty.Create(name, type, typeof(InfoPageTemplateView), defaultValue);
    }
}
