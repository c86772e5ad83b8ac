/*
 * Builds in code the row view for one call log entry on the call answering report page. The row is
 * a grid with a separator, three gray labels for start date, caller name and caller company, and
 * an arrow icon beside them. Resources are looked up on the page first and then on the
 * application. Tapping anywhere on the row runs the page view model's open-details command,
 * passing the row's own bound item.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLog
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Accounts/CallLog/CallAnsweringReportPage.xaml")]
    public partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        /// <summary>
        /// Checks the page's own resource dictionary first and falls back to the application-wide
        /// dictionary only when the page has no dictionary or lacks the key.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }

        private View CreateCallLogItemView()
        {
            var grid = new Grid
            {
                Padding = new Thickness(20, 0, 20, 16),
                BackgroundColor = (Color)FindStaticResource("LightBackgroundColor"),
                RowSpacing = 0
            };

            // Row 0 holds the separator and rows 1 to 3 hold the three labels. Column 0 stretches
            // for the text, and column 1 sizes itself to the arrow.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The row's binding context is the call log item, not the page view model, so the
            // command is reached through the BindingContext of the element named "root".
            tapGestureRecognizer.SetBinding(
                TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.OpenCallLogDetailsCommand", source: this.FindByName<Element>("root")));
            // The "." path passes the whole bound item, so the command knows which entry was
            // tapped.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            // The negative side margins cancel the grid's 20-unit horizontal padding, so the
            // separator spans the full width. Its bottom margin of 16 spaces it from the date
            // label.
            var separator = new HorizontalSeparator
            {
                Margin = new Thickness(-20, 0, -20, 16)
            };
            Grid.SetRow(separator, 0);
            Grid.SetColumn(separator, 0);
            Grid.SetColumnSpan(separator, 2);
            grid.Children.Add(separator);

            // Date and Time are both enabled, so the start date is shown with its time.
            var dateTimeConverter = new DateTimeConverter { Date = true };
            dateTimeConverter.SetValue(DateTimeConverter.TimeProperty, true);

            var startDateLabel = new Label
            {
                Style = (Style)FindStaticResource("TextGray")
            };
            Grid.SetRow(startDateLabel, 1);
            Grid.SetColumn(startDateLabel, 0);
            startDateLabel.SetBinding(Label.TextProperty, new Binding("StartDate", converter: dateTimeConverter));
            grid.Children.Add(startDateLabel);

            var callerNameLabel = new Label
            {
                Style = (Style)FindStaticResource("TextGray")
            };
            Grid.SetRow(callerNameLabel, 2);
            Grid.SetColumn(callerNameLabel, 0);
            callerNameLabel.SetBinding(Label.TextProperty, new Binding("Caller.Name"));
            grid.Children.Add(callerNameLabel);

            var callerCompanyLabel = new Label
            {
                Style = (Style)FindStaticResource("TextGray")
            };
            Grid.SetRow(callerCompanyLabel, 3);
            Grid.SetColumn(callerCompanyLabel, 0);
            callerCompanyLabel.SetBinding(Label.TextProperty, new Binding("Caller.Company"));
            grid.Children.Add(callerCompanyLabel);

            var arrowImage = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                RotationY = FlowDirectionHelper.Rotation,
                VerticalOptions = LayoutOptions.Center,
                Source = new FontImageSource
                {
                    FontFamily = (string)FindStaticResource("PantheonIcons"),
                    Glyph = "\uE978",
                    Size = 12,
                    Color = (Color)FindStaticResource("PrimaryColor")
                }
            };
            // Spanning rows 1 to 3 with center alignment keeps the arrow level with the middle of
            // the three labels.
            Grid.SetRow(arrowImage, 1);
            Grid.SetRowSpan(arrowImage, 3);
            Grid.SetColumn(arrowImage, 1);
            grid.Children.Add(arrowImage);

            return grid;
        }
    }
}
