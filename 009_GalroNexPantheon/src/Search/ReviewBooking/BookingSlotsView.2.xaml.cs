using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Search.Components;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.ReviewBooking
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class BookingSlotsView : ContentView
    {
        /// <summary>
        /// Refers to this view itself, registered under "RootView".
        /// </summary>
        private ContentView RootView;

        /// <summary>
        /// Builds the view in code; BookingSlotsView_Statics creates each slot row, and rows bind
        /// to items of the Slots collection.
        /// </summary>
        private void InitializeComponent()
        {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("RootView", this);
            if (StyleId == null)
            {
                StyleId = "RootView";
            }
            RootView = this;

            BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"];
            Resources.Add("SlotNameConverter", new SlotNameConverter());
            Resources.Add("DiscountTimesFormatConverter", new DiscountTimesFormatConverter());

            var rootLayout = new StackLayout();
            rootLayout.Spacing = 0d;

            var centerTitle = new CenterTitleView();
            centerTitle.Padding = new Thickness(16d);
            centerTitle.AutomationId = "CenterTitleComponent";
            centerTitle.SetBinding(CenterTitleView.CenterNameProperty, "Reservation.Centre.Name");
            centerTitle.IsEnabled = false;
            centerTitle.SetBinding(CenterTitleView.LocationProperty, "Reservation.Centre.Address.AddressTitle");
            rootLayout.Children.Add(centerTitle);

            rootLayout.Children.Add(new HorizontalSeparatorFilled());

            var slotsLayout = new StackLayout();
            slotsLayout.BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"];
            slotsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Slots");
            slotsLayout.Spacing = 0d;

            // The slot template's XamlC loader (BookingSlotsView_Statics) is not in the repository:
            // each slot shows its name through SlotNameConverter.
            BindableLayout.SetItemTemplate(slotsLayout, new DataTemplate(() =>
            {
                var slotLabel = new Label { Margin = new Thickness(16d, 10d), Style = (Style)Application.Current.Resources["TextGray"] };
                slotLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)Resources["SlotNameConverter"]));
                return slotLabel;
            }));
            rootLayout.Children.Add(slotsLayout);

            var addSlotButton = new Button();
            addSlotButton.Margin = new Thickness(16d, 30d, 16d, 40d);
            addSlotButton.SetBinding(Button.CommandProperty, "AddAnotherTimeSlotCommand");
            addSlotButton.Style = (Style)Application.Current.Resources["SecondaryButton"];
            var addSlotText = new StaticTranslateExtension();
            addSlotText.IsUppercase = true;
            addSlotText.Key = "BOOKING.REVIEW_BOOKING.ADD_WORKSPACE";
            addSlotButton.Text = (string)((IMarkupExtension)addSlotText).ProvideValue(null);
            rootLayout.Children.Add(addSlotButton);

            Content = rootLayout;
        }
    }
}
