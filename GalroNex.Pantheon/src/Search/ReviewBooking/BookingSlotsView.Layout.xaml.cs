/*
 * Builds the booking-review slot list in code: a centre header, one templated block per bound
 * slot, and an add-slot button, with slot controls calling commands on the view's binding context.
 */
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
    using Picker = GalroNex.Pantheon.Common.Components.Picker;

    public sealed partial class BookingSlotsView : ContentView
    {
        private ContentView RootView;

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
            // each slot shows its name through SlotNameConverter (tapped, it opens or closes the slot's
            // options), then its day and its times (tapped, the page's date and start-and-end pickers for
            // the slot), its options once opened (its people, room, duration and services, each running
            // the page's command for the slot), its availability check once changed, and its removal.
            BindableLayout.SetItemTemplate(slotsLayout, new DataTemplate(() =>
            {
                var slotLabel = new Label { Style = (Style)Application.Current.Resources["TextGray"] };
                slotLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)Resources["SlotNameConverter"]));
                var dayLabel = new Label();
                dayLabel.SetBinding(Label.TextProperty, new Binding("StartTime", stringFormat: "{0:ddd d MMM yyyy}"));
                var timesLabel = new Label();
                timesLabel.SetBinding(Label.TextProperty, new MultiBinding { StringFormat = "{0:HH:mm} - {1:HH:mm}", Bindings = { new Binding("StartTime"), new Binding("EndTime") } });
                var peoplePicker = new Picker { Text = Translate("BOOKING.MAKE_BOOKING.NUMBER_OF_PEOPLE") };
                peoplePicker.SetBinding(Picker.SelectedTextProperty, "NumberOfPeople");
                var roomPicker = new Picker { Text = Translate("BOOKING.MAKE_BOOKING.ROOM") };
                roomPicker.SetBinding(Picker.SelectedTextProperty, "RoomName");
                var durationPicker = new Picker { Text = Translate("BOOKING.MAKE_A_BOOKING_PAGE.DURATION") };
                durationPicker.SetBinding(Picker.SelectedTextProperty, new Binding("SelectedDuration", converter: (IValueConverter)Resources["DiscountTimesFormatConverter"]));
                var servicesPicker = new Picker { Text = Translate("BOOKING.REVIEW_BOOKING.SERVICES") };
                servicesPicker.SetBinding(Picker.SelectedTextProperty, new Binding("ServicesDisplayText") { TargetNullValue = Translate("BOOKING.REVIEW_BOOKING.SELECTED_NONE") });
                servicesPicker.SetBinding(VisualElement.IsVisibleProperty, "HasAvailableServices");
                var optionsLayout = new StackLayout { Spacing = 0d, Children = { peoplePicker, roomPicker, durationPicker, servicesPicker } };
                optionsLayout.SetBinding(VisualElement.IsVisibleProperty, "IsExpanded");
                var checkButton = new Button { Text = Translate("BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY") };
                checkButton.SetBinding(VisualElement.IsVisibleProperty, "ShouldCheckAvailability");
                var removeButton = new Button { Text = Translate("BOOKING.ADD_SERVICES.REMOVE") };
                // Each runs the page's command for this slot.
                var headerTap = new TapGestureRecognizer();
                var dayTap = new TapGestureRecognizer();
                var timesTap = new TapGestureRecognizer();
                slotLabel.GestureRecognizers.Add(headerTap);
                dayLabel.GestureRecognizers.Add(dayTap);
                timesLabel.GestureRecognizers.Add(timesTap);
                foreach (var (target, command, parameter, name) in new[]
                {
                    (headerTap, TapGestureRecognizer.CommandProperty, TapGestureRecognizer.CommandParameterProperty, "ExpanderHeaderCommand"),
                    (dayTap, TapGestureRecognizer.CommandProperty, TapGestureRecognizer.CommandParameterProperty, "SelectDateCommand"),
                    (timesTap, TapGestureRecognizer.CommandProperty, TapGestureRecognizer.CommandParameterProperty, "SelectStartAndEndTimeCommand"),
                    ((BindableObject)peoplePicker, Picker.CommandProperty, Picker.CommandParameterProperty, "ChooseNumberofPeopleCommand"),
                    (roomPicker, Picker.CommandProperty, Picker.CommandParameterProperty, "ChooseMeetingRoomCommand"),
                    (durationPicker, Picker.CommandProperty, Picker.CommandParameterProperty, "SelectDurationCommand"),
                    (servicesPicker, Picker.CommandProperty, Picker.CommandParameterProperty, "ChooseServicesCommand"),
                    (checkButton, Button.CommandProperty, Button.CommandParameterProperty, "CheckAvailabilitySlotCommand"),
                    (removeButton, Button.CommandProperty, Button.CommandParameterProperty, "RemoveSlotCommand"),
                })
                {
                    target.SetBinding(command, new Binding("BindingContext." + name, source: this));
                    target.SetBinding(parameter, ".");
                }
                return new StackLayout { Padding = new Thickness(16d, 10d), Spacing = 4d, Children = { slotLabel, dayLabel, timesLabel, optionsLayout, checkButton, removeButton } };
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

        /// <summary>
        /// Resolves a translation key with no service provider, like the add-slot text but not
        /// uppercased.
        /// </summary>
        private static string Translate(string key) => (string)((IMarkupExtension)new StaticTranslateExtension { Key = key }).ProvideValue(null);
    }
}
