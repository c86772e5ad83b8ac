/*
 * Builds the grid in code: a header, separators, a stack of time ranges whose template is picked
 * per item by a selector, and a banner plus separator shown only while ShouldShowDiscountsBanner
 * is true.
 */
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.TemplateSelectors;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.Device;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class DiscountsTimeRangesView : Grid
    {
        /// <summary>
        /// Six auto-height rows, one per child, placed in rows 0 to 5.
        /// </summary>
        private void InitializeComponent()
        {
            root = this;
            if (StyleId == null)
            {
                StyleId = "root";
            }

            var customTimeRangeTemplate = new DataTemplate(new CustomTimeRangeTemplateLoader { root = this }.LoadDataTemplate);
            var discountTimeRangeTemplate = new DataTemplate(new DiscountTimeRangeTemplateLoader { root = this }.LoadDataTemplate);
            var discountsTimeRangeSelector = new DiscountsTimeRangesSelector
            {
                CustomTimeRangeTemplate = customTimeRangeTemplate,
                DiscountTimeRangeTemplate = discountTimeRangeTemplate
            };

            Resources = new ResourceDictionary
            {
                { "AvailabilityToOpacityConverter", new AvailabilityToOpacityConverter() },
                { "CustomTimeRangeTemplate", customTimeRangeTemplate },
                { "DiscountTimeRangeTemplate", discountTimeRangeTemplate },
                { "discountsTimeRangeSelector", discountsTimeRangeSelector }
            };

            RowSpacing = 0d;
            for (var row = 0; row < 6; row++)
            {
                RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            var startAndEndTimeLabel = new HeaderLabel
            {
                AutomationId = "StartAndEndTimeLabel",
                Text = Translate("BOOKING.MAKE_A_BOOKING_PAGE.START_AND_END_TIME", "{0}*")
            };
            Children.Add(startAndEndTimeLabel);

            var topSeparator = new HorizontalSeparator();
            SetRow(topSeparator, 1);
            Children.Add(topSeparator);

            var timeRangesLayout = new StackLayout { Spacing = 0d };
            SetRow(timeRangesLayout, 2);
            BindableLayout.SetItemTemplateSelector(timeRangesLayout, discountsTimeRangeSelector);
            timeRangesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ItemsSource", source: this));
            Children.Add(timeRangesLayout);

            var middleSeparator = new HorizontalSeparatorFilled();
            SetRow(middleSeparator, 3);
            Children.Add(middleSeparator);

            var discountsBanner = new ToastView
            {
                Margin = new Thickness(0d, -2d, 0d, 0d),
                AutomationId = "DiscountsBanner",
                Description = Translate("BOOKING.MAKE_A_BOOKING_PAGE.DISCOUNTS_BANNER", "** {0}")
            };
            SetRow(discountsBanner, 4);
            discountsBanner.SetBinding(IsVisibleProperty, new Binding("ShouldShowDiscountsBanner", source: this));
            discountsBanner.SetValue(ToastView.ShowCloseIconProperty, false);
            discountsBanner.SetValue(ToastView.TypeProperty, default(ToastType));
            Children.Add(discountsBanner);

            var bannerSeparator = new HorizontalSeparatorFilled();
            SetRow(bannerSeparator, 5);
            bannerSeparator.SetBinding(IsVisibleProperty, new Binding("ShouldShowDiscountsBanner", source: this));
            Children.Add(bannerSeparator);
        }

        private static string Translate(string key, string stringFormat)
        {
            var extension = new StaticTranslateExtension
            {
                StringFormat = stringFormat,
                Key = key
            };
            // Calls the translate extension directly, with no service provider, and casts its
            // result to a string.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
