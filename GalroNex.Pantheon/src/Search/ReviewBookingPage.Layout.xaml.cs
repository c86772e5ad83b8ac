/*
 * Builds the booking review page in code as a scroll view over a vertical stack of booking, price,
 * terms, payment and button sections. Content and visibility come from bindings to the view model,
 * while text, styles and converters are resolved through ProvideMarkupValue. The name scope is set
 * first because ProvideMarkupValue reads it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Common;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Search.ReviewBooking;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace GalroNex.Pantheon.Search
{
    public partial class ReviewBookingPage : BaseContentPage<ReviewBookingPageViewModel>
    {
        /// <summary>
        /// ShowRecurringSlots switches between the slots view and the location and options views,
        /// and AddPaymentMethodAvailable switches between the add-payment and confirm buttons.
        /// </summary>
        private void InitializeComponent()
        {
            var pageNameScope = Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, pageNameScope);

            var converterProperty = typeof(Binding).GetRuntimeProperty(nameof(Binding.Converter));
            var targetNullValueProperty = typeof(Binding).GetRuntimeProperty(nameof(Binding.TargetNullValue));

            var scrollView = new ScrollView();
            var contentLayout = new StackLayout();

            Title = (string)ProvideMarkupValue(
                new StaticTranslateExtension { IsUppercase = true, Key = "BOOKING.REVIEW_BOOKING.TITLE" },
                Page.TitleProperty, this);
            SetValue(IsNavigationBarSeparatorVisibleProperty, true);

            contentLayout.BackgroundColor = (Color)ProvideMarkupValue(
                new StaticResourceExtension { Key = "PageBackgroundColor" },
                VisualElement.BackgroundColorProperty, contentLayout, scrollView, this);
            contentLayout.Spacing = 0;

            var infoMessagesLayout = new StackLayout();
            infoMessagesLayout.Margin = new Thickness(0, 2, 0, 0);
            infoMessagesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("InfoMessages"));
            infoMessagesLayout.Spacing = 0;
            BindableLayout.SetItemTemplate(infoMessagesLayout, CreateInfoMessageTemplate());
            contentLayout.Children.Add(infoMessagesLayout);

            var locationAndTimeView = new BookingLocationAndTimeView();
            locationAndTimeView.SetBinding(BookingLocationAndTimeView.EndDateProperty, new Binding("Reservation.EndDate"));
            var locationInverseBoolConverter = (IValueConverter)ProvideMarkupValue(
                new StaticResourceExtension { Key = "InverseBoolConverter" },
                converterProperty, locationAndTimeView, contentLayout, scrollView, this);
            locationAndTimeView.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowRecurringSlots", converter: locationInverseBoolConverter));
            locationAndTimeView.SetBinding(BookingLocationAndTimeView.PeopleTextProperty, new Binding("PeopleText"));
            locationAndTimeView.SetBinding(BookingLocationAndTimeView.RoomNameProperty, new Binding("RoomName"));
            locationAndTimeView.SetBinding(BookingLocationAndTimeView.RoomTypeProperty, new Binding("RoomTypeName"));
            contentLayout.Children.Add(locationAndTimeView);

            contentLayout.Children.Add(new HorizontalSeparatorFilled());

            var bookingOptionsView = new BookingOptionsView();
            var optionsInverseBoolConverter = (IValueConverter)ProvideMarkupValue(
                new StaticResourceExtension { Key = "InverseBoolConverter" },
                converterProperty, bookingOptionsView, contentLayout, scrollView, this);
            bookingOptionsView.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowRecurringSlots", converter: optionsInverseBoolConverter));
            contentLayout.Children.Add(bookingOptionsView);

            var bookingSlotsView = new BookingSlotsView();
            bookingSlotsView.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowRecurringSlots"));
            contentLayout.Children.Add(bookingSlotsView);

            contentLayout.Children.Add(new HorizontalSeparatorFilled());

            var paymentDetailsView = new BookingPaymentDetailsView();
            paymentDetailsView.SetBinding(BookingPaymentDetailsView.AdditionalPricesProperty, new Binding("AdditionalPrices"));
            paymentDetailsView.HeaderTitle = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "BOOKING.REVIEW_BOOKING.PAYMENT_DETAILS" },
                BookingPaymentDetailsView.HeaderTitleProperty, paymentDetailsView, contentLayout, scrollView, this);
            paymentDetailsView.SetBinding(BookingPaymentDetailsView.TotalPriceProperty, new Binding("TotalPriceFormatted"));
            paymentDetailsView.TotalPriceTitle = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "BOOKING.REVIEW_BOOKING.TOTAL_PRICE" },
                BookingPaymentDetailsView.TotalPriceTitleProperty, paymentDetailsView, contentLayout, scrollView, this);
            paymentDetailsView.UnitName = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "BOOKING.REVIEW_BOOKING.WORKSPACE" },
                BookingPaymentDetailsView.UnitNameProperty, paymentDetailsView, contentLayout, scrollView, this);
            paymentDetailsView.SetBinding(BookingPaymentDetailsView.UnitPriceProperty, new Binding("BookingPrice.UnitPriceFormatted"));
            contentLayout.Children.Add(paymentDetailsView);

            var taxLayout = new StackLayout();
            taxLayout.BackgroundColor = (Color)ProvideMarkupValue(
                new StaticResourceExtension { Key = "LightBackgroundColor" },
                VisualElement.BackgroundColorProperty, taxLayout, contentLayout, scrollView, this);
            taxLayout.Spacing = 0;

            var taxDescriptionLabel = new Label();
            taxDescriptionLabel.AutomationId = "TaxVatDescriptionLabel";
            taxDescriptionLabel.FontSize = 14;
            taxDescriptionLabel.LineBreakMode = LineBreakMode.WordWrap;
            taxDescriptionLabel.Style = (Style)ProvideMarkupValue(
                new StaticResourceExtension { Key = "TextGray" },
                VisualElement.StyleProperty, taxDescriptionLabel, taxLayout, contentLayout, scrollView, this);
            taxDescriptionLabel.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "BOOKING.REVIEW_BOOKING.AMOUNT_EX_TAX" },
                Label.TextProperty, taxDescriptionLabel, taxLayout, contentLayout, scrollView, this);
            var taxDescriptionMargin = new OnPlatform<Thickness>();
            taxDescriptionMargin.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new Thickness(16, 20, 16, 7) });
            taxDescriptionMargin.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new Thickness(16, 20, 16, 0) });
            taxDescriptionLabel.Margin = taxDescriptionMargin;
            taxLayout.Children.Add(taxDescriptionLabel);

            var paidDescriptionLabel = new Label();
            paidDescriptionLabel.Margin = new Thickness(16, 0, 16, 0);
            paidDescriptionLabel.FontSize = 14;
            paidDescriptionLabel.Style = (Style)ProvideMarkupValue(
                new StaticResourceExtension { Key = "TextGray" },
                VisualElement.StyleProperty, paidDescriptionLabel, taxLayout, contentLayout, scrollView, this);
            paidDescriptionLabel.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "BOOKING.REVIEW_BOOKING.PAID_DESCRIPTION" },
                Label.TextProperty, paidDescriptionLabel, taxLayout, contentLayout, scrollView, this);
            taxLayout.Children.Add(paidDescriptionLabel);

            var termsLabel = new LinkableLabel();
            termsLabel.Margin = new Thickness(16, 0, 16, 20);
            termsLabel.FontSize = 14;
            termsLabel.HorizontalTextAlignment = (TextAlignment)ProvideMarkupValue(
                new FlowDirectionExtension { Key = FlowDirectionType.StartTextAlignment },
                Label.HorizontalTextAlignmentProperty, termsLabel, taxLayout, contentLayout, scrollView, this);
            termsLabel.LineHeight = 1.357;
            termsLabel.SetBinding(LinkableLabel.LinkCommandProperty, new Binding("NavigateToHelpWebsiteCommand"));
            termsLabel.SetValue(LinkableLabel.LinkPatternEndProperty, "ConsumerInput_LinkEnd");
            termsLabel.SetValue(LinkableLabel.LinkPatternStartProperty, "ConsumerInput_LinkStart");
            termsLabel.LinkStyle = (Style)ProvideMarkupValue(
                new StaticResourceExtension { Key = "SmallLinkLabel" },
                LinkableLabel.LinkStyleProperty, termsLabel, taxLayout, contentLayout, scrollView, this);
            termsLabel.Style = (Style)ProvideMarkupValue(
                new StaticResourceExtension { Key = "TextGray" },
                VisualElement.StyleProperty, termsLabel, taxLayout, contentLayout, scrollView, this);
            termsLabel.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "BOOKING.REVIEW_BOOKING.SEE_FULL_TERMS_AND_CONDITIONS" },
                LinkableLabel.TextProperty, termsLabel, taxLayout, contentLayout, scrollView, this);
            taxLayout.Children.Add(termsLabel);
            contentLayout.Children.Add(taxLayout);

            var paymentSeparator = new HorizontalSeparatorFilled();
            paymentSeparator.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, false);
            paymentSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanChangePaymentMethod"));
            contentLayout.Children.Add(paymentSeparator);

            var paymentMethodPicker = new GalroNex.Pantheon.Common.Components.Picker();
            paymentMethodPicker.AutomationId = "PaymentMethodPicker";
            paymentMethodPicker.BackgroundColor = (Color)ProvideMarkupValue(
                new StaticResourceExtension { Key = "LightBackgroundColor" },
                VisualElement.BackgroundColorProperty, paymentMethodPicker, contentLayout, scrollView, this);
            paymentMethodPicker.SetBinding(GalroNex.Pantheon.Common.Components.Picker.CommandProperty, new Binding("SelectPaymentMethodCommand"));
            paymentMethodPicker.SetBinding(GalroNex.Pantheon.Common.Components.Picker.HasErrorProperty, new Binding("IsPaymentMethodExpire"));
            paymentMethodPicker.SetBinding(GalroNex.Pantheon.Common.Components.Picker.IsBottomBorderVisibleProperty, new Binding("IsPaymentMethodExpire"));
            paymentMethodPicker.SetValue(GalroNex.Pantheon.Common.Components.Picker.IsLeftSuccessIconVisibleProperty, true);
            paymentMethodPicker.SetValue(GalroNex.Pantheon.Common.Components.Picker.IsSelectedTextOnTopProperty, false);
            paymentMethodPicker.SetValue(GalroNex.Pantheon.Common.Components.Picker.IsTopBorderVisibleProperty, true);
            paymentMethodPicker.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanChangePaymentMethod"));
            var selectedTextBinding = new Binding("PaymentMethodTitle");
            selectedTextBinding.TargetNullValue = ProvideMarkupValue(
                new StaticTranslateExtension { Key = "BOOKING.REVIEW_BOOKING.SELECTED_NONE" },
                targetNullValueProperty, paymentMethodPicker, contentLayout, scrollView, this);
            paymentMethodPicker.SetBinding(GalroNex.Pantheon.Common.Components.Picker.SelectedTextProperty, selectedTextBinding);
            paymentMethodPicker.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "BOOKING.REVIEW_BOOKING.PAYMENT_METHOD" },
                GalroNex.Pantheon.Common.Components.Picker.TextProperty, paymentMethodPicker, contentLayout, scrollView, this);
            var paymentTypeTrigger = new DataTrigger(typeof(GalroNex.Pantheon.Common.Components.Picker));
            paymentTypeTrigger.Binding = new Binding("PaymentMethod.PaymentType");
            paymentTypeTrigger.Value = PaymentMethodType.Unknown;
            paymentTypeTrigger.Setters.Add(new Setter { Property = GalroNex.Pantheon.Common.Components.Picker.IsSelectedTextOnTopProperty, Value = true });
            paymentTypeTrigger.Setters.Add(new Setter { Property = GalroNex.Pantheon.Common.Components.Picker.TextProperty, Value = "" });
            paymentMethodPicker.Triggers.Add(paymentTypeTrigger);
            contentLayout.Children.Add(paymentMethodPicker);

            var errorLabel = new Label();
            errorLabel.Padding = new Thickness(16, 8);
            errorLabel.AutomationId = "ErrorLabel";
            errorLabel.BackgroundColor = (Color)ProvideMarkupValue(
                new StaticResourceExtension { Key = "LightBackgroundColor" },
                VisualElement.BackgroundColorProperty, errorLabel, contentLayout, scrollView, this);
            errorLabel.FontSize = 14;
            errorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPaymentMethodExpire"));
            errorLabel.Style = (Style)ProvideMarkupValue(
                new StaticResourceExtension { Key = "ErrorLabel" },
                VisualElement.StyleProperty, errorLabel, contentLayout, scrollView, this);
            errorLabel.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { Key = "BOOKING.REVIEW_BOOKING.PAYMENT_EXPIRE_MESSAGE" },
                Label.TextProperty, errorLabel, contentLayout, scrollView, this);
            contentLayout.Children.Add(errorLabel);

            contentLayout.Children.Add(new HorizontalSeparatorFilled());

            var buttonsGrid = new Grid();
            buttonsGrid.Padding = new Thickness(16, 30, 16, 30);
            buttonsGrid.BackgroundColor = (Color)ProvideMarkupValue(
                new StaticResourceExtension { Key = "LightBackgroundColor" },
                VisualElement.BackgroundColorProperty, buttonsGrid, contentLayout, scrollView, this);

            var confirmBookingButton = new Button();
            confirmBookingButton.SetBinding(Button.CommandProperty, new Binding("CompleteBookingCommand"));
            confirmBookingButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("CanExecuteCompleteBookingCommand"));
            var confirmInverseBoolConverter = (IValueConverter)ProvideMarkupValue(
                new StaticResourceExtension { Key = "InverseBoolConverter" },
                converterProperty, confirmBookingButton, buttonsGrid, contentLayout, scrollView, this);
            confirmBookingButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("AddPaymentMethodAvailable", converter: confirmInverseBoolConverter));
            confirmBookingButton.Style = (Style)ProvideMarkupValue(
                new StaticResourceExtension { Key = "PrimaryButton" },
                VisualElement.StyleProperty, confirmBookingButton, buttonsGrid, contentLayout, scrollView, this);
            confirmBookingButton.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { IsUppercase = true, Key = "BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING" },
                Button.TextProperty, confirmBookingButton, buttonsGrid, contentLayout, scrollView, this);
            buttonsGrid.Children.Add(confirmBookingButton);

            var addPaymentMethodButton = new Button();
            addPaymentMethodButton.SetBinding(Button.CommandProperty, new Binding("AddPaymentMethodCommand"));
            addPaymentMethodButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("AddPaymentMethodAvailable"));
            addPaymentMethodButton.Style = (Style)ProvideMarkupValue(
                new StaticResourceExtension { Key = "PrimaryButton" },
                VisualElement.StyleProperty, addPaymentMethodButton, buttonsGrid, contentLayout, scrollView, this);
            addPaymentMethodButton.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { IsUppercase = true, Key = "BOOKING.REVIEW_BOOKING.ADD_PAYMENT_METHOD" },
                Button.TextProperty, addPaymentMethodButton, buttonsGrid, contentLayout, scrollView, this);
            buttonsGrid.Children.Add(addPaymentMethodButton);

            var addCompanyDetailsButton = new Button();
            addCompanyDetailsButton.SetBinding(Button.CommandProperty, new Binding("AddCompanyDetailsCommand"));
            addCompanyDetailsButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("AddCompanyDetailsVisible"));
            addCompanyDetailsButton.Style = (Style)ProvideMarkupValue(
                new StaticResourceExtension { Key = "PrimaryButton" },
                VisualElement.StyleProperty, addCompanyDetailsButton, buttonsGrid, contentLayout, scrollView, this);
            addCompanyDetailsButton.Text = (string)ProvideMarkupValue(
                new StaticTranslateExtension { IsUppercase = true, Key = "BOOKING.REVIEW_BOOKING.ADD_COMPANY_DETAILS" },
                Button.TextProperty, addCompanyDetailsButton, buttonsGrid, contentLayout, scrollView, this);
            buttonsGrid.Children.Add(addCompanyDetailsButton);

            contentLayout.Children.Add(buttonsGrid);
            scrollView.Content = contentLayout;
            Content = scrollView;
        }

        private object ProvideMarkupValue(IMarkupExtension markupExtension, object targetProperty, params object[] objectAndParents)
        {
            var serviceProvider = new XamlServiceProvider();
            // The element comes first, then its ancestors, for example the label, taxLayout,
            // contentLayout, scrollView and the page.
            var valueTargetProvider = new SimpleValueTargetProvider(objectAndParents, targetProperty, Xamarin.Forms.Internals.NameScope.GetNameScope(this));
            serviceProvider.Add(typeof(IProvideValueTarget), valueTargetProvider);
            serviceProvider.Add(typeof(IReferenceProvider), valueTargetProvider);
            return markupExtension.ProvideValue(serviceProvider);
        }
    }
}
