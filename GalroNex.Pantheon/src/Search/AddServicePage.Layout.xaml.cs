/*
 * Builds the add-service page in code: four delivery templates feed a selector that renders the
 * bound Services list, beside a two-way Notes field and a Done button. AreAvailableServicesVisible
 * shows either the scroll content or the empty-list label.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Search.AddService;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    using Application = Xamarin.Forms.Application;

    public partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
        public AddServicePage() : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("AddServiceRoot", this);
            if (StyleId == null)
            {
                StyleId = "AddServiceRoot";
            }

            var resources = new ResourceDictionary();
            Resources = resources;

            var noneDeliveryLoader = new NoneDeliveryItemTemplateLoader { root = this };
            var noneDeliveryItemTemplate = new DataTemplate(noneDeliveryLoader.LoadDataTemplate);
            noneDeliveryLoader.parentValues = new object[] { noneDeliveryItemTemplate, resources, this };
            resources.Add("NoneDeliveryItemTemplate", noneDeliveryItemTemplate);

            var singleDeliveryLoader = new SingleDeliveryItemTemplateLoader { root = this };
            var singleDeliveryItemTemplate = new DataTemplate(singleDeliveryLoader.LoadDataTemplate);
            singleDeliveryLoader.parentValues = new object[] { singleDeliveryItemTemplate, resources, this };
            resources.Add("SingleDeliveryItemTemplate", singleDeliveryItemTemplate);

            var perHourDeliveryLoader = new PerHourDeliveryItemTemplateLoader { root = this };
            var perHourDeliveryItemTemplate = new DataTemplate(perHourDeliveryLoader.LoadDataTemplate);
            perHourDeliveryLoader.parentValues = new object[] { perHourDeliveryItemTemplate, resources, this };
            resources.Add("PerHourDeliveryItemTemplate", perHourDeliveryItemTemplate);

            var multipleDeliveryLoader = new MultipleDeliveryItemTemplateLoader { root = this };
            var multipleDeliveryItemTemplate = new DataTemplate(multipleDeliveryLoader.LoadDataTemplate);
            multipleDeliveryLoader.parentValues = new object[] { multipleDeliveryItemTemplate, resources, this };
            resources.Add("MultipleDeliveryItemTemplate", multipleDeliveryItemTemplate);

            var serviceDataTemplateSelector = new ServiceDataTemplateSelector
            {
                MultipleDeliveryItemTemplate = multipleDeliveryItemTemplate,
                NoneDeliveryItemTemplate = noneDeliveryItemTemplate,
                PerHourDeliveryItemTemplate = perHourDeliveryItemTemplate,
                SingleDeliveryItemTemplate = singleDeliveryItemTemplate
            };
            resources.Add("ServiceDataTemplateSelector", serviceDataTemplateSelector);

            Title = Translate("BOOKING.REVIEW_BOOKING.SERVICES", true);
            BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"];

            var servicesList = new StackLayout
            {
                Margin = new Thickness(0, 0, 0, 18),
                Spacing = 0
            };
            BindableLayout.SetItemTemplateSelector(servicesList, serviceDataTemplateSelector);
            servicesList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Services"));

            var topSeparator = new HorizontalSeparator();
            Grid.SetRow(topSeparator, 1);

            var notesField = new MultilineTextField
            {
                Title = Translate("BOOKING.ADD_SERVICES.SPECIAL_REQUIREMENTS"),
                BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"],
                BorderColor = (Color)Application.Current.Resources["BorderColor"],
                Placeholder = Translate("BOOKING.ADD_SERVICES.PLACEHOLDER")
            };
            Grid.SetRow(notesField, 2);
            notesField.SetValue(Layout.IsClippedToBoundsProperty, true);
            notesField.SetBinding(BaseTextField.TextProperty, new Binding("Notes", BindingMode.TwoWay));

            var bottomSeparator = new HorizontalSeparator();
            Grid.SetRow(bottomSeparator, 3);

            var doneButton = new Button
            {
                Margin = new Thickness(16, 30, 16, 30),
                Style = (Style)Application.Current.Resources["PrimaryButton"],
                Text = Translate("BOOKING.ADD_SERVICES.DONE", true)
            };
            doneButton.SetBinding(Button.CommandProperty, new Binding("UpdateBookingCommand"));
            doneButton.SetBinding(IsEnabledProperty, new Binding("CanExecuteUpdateBookingCommand"));

            var footer = new StackLayout
            {
                Margin = new Thickness(0, 18, 0, 0),
                BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"],
                Spacing = 0,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(footer, 4);
            footer.Children.Add(new HorizontalSeparator());
            footer.Children.Add(doneButton);

            var contentGrid = new Grid { RowSpacing = 0 };
            CompressedLayout.SetIsHeadless(contentGrid, true);
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.Children.Add(servicesList);
            contentGrid.Children.Add(topSeparator);
            contentGrid.Children.Add(notesField);
            contentGrid.Children.Add(bottomSeparator);
            contentGrid.Children.Add(footer);

            var scrollView = new ScrollView { Content = contentGrid };
            scrollView.SetBinding(IsVisibleProperty, new Binding("AreAvailableServicesVisible"));

            var emptyListLabel = new Label
            {
                Margin = new Thickness(16, 0),
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)Application.Current.Resources["SubtitleLabel"],
                Text = Translate("BOOKING.ADD_SERVICES.EMPTY_LIST"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            emptyListLabel.SetBinding(IsVisibleProperty, new Binding(
                "AreAvailableServicesVisible",
                converter: (IValueConverter)Application.Current.Resources["InverseBoolConverter"]));

            var rootGrid = new Grid
            {
                BackgroundColor = (Color)Application.Current.Resources["PageBackgroundColor"]
            };
            rootGrid.Children.Add(scrollView);
            rootGrid.Children.Add(emptyListLabel);

            Content = rootGrid;
        }

        private static string Translate(string key, bool isUppercase = false)
        {
            var extension = new StaticTranslateExtension { Key = key, IsUppercase = isUppercase };
            // Uses the XAML translation extension from code, with no service provider, and casts
            // its result to string.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
