/*
 * Builds in code a scrolling page that summarises a booking being cancelled and offers buttons for
 * the cancellation policy and for confirming. Every element gets its data only through string-path
 * bindings, which resolve against whatever binding context the page receives at run time. A path
 * with no matching property leaves its element at its default value.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class CancelBookingPage : BaseContentPage<CancelBookingPageViewModel>
{
    public CancelBookingPage()
    {
        // CancelBookingPage.xaml is not in the repository; BuildContent is the page's UI.
        BuildContent();
    }

    private void BuildContent()
    {
        // Giving this view the centre as its binding context makes any bindings placed inside it
        // resolve relative to BookingModel.Centre rather than to the page's context.
        var centreView = new ContentView();
        centreView.SetBinding(BindableObject.BindingContextProperty, "BookingModel.Centre");

        var addressTitleLabel = new Label();
        addressTitleLabel.SetBinding(Label.TextProperty, "BookingModel.Centre.Address.AddressTitle");

        var startDateLabel = new Label();
        startDateLabel.SetBinding(Label.TextProperty, "BookingModel.StartDate");

        var placeDescriptionLabel = new Label();
        placeDescriptionLabel.SetBinding(Label.TextProperty, "BookingModel.PlaceDescription");

        var typeDescriptionLabel = new Label();
        typeDescriptionLabel.SetBinding(Label.TextProperty, "BookingModel.TypeDescription");

        var peopleLabel = new Label();
        // PeopleText is read straight from the page's context, not from BookingModel like the
        // booking details above it.
        peopleLabel.SetBinding(Label.TextProperty, "PeopleText");

        var occupantsLabel = new Label();
        occupantsLabel.SetBinding(Label.TextProperty, "BookingModel.NumberOfOccupants");

        var cancellationPriceLabel = new Label();
        cancellationPriceLabel.SetBinding(Label.TextProperty, "CancellationPrice.AmountExTaxFormatted");

        var servicesLabel = new Label();
        // This label has no text binding; it only shows or hides with IsServicesAvailable,
        // together with the services price below it.
        servicesLabel.SetBinding(VisualElement.IsVisibleProperty, "IsServicesAvailable");

        var servicesPriceLabel = new Label();
        servicesPriceLabel.SetBinding(VisualElement.IsVisibleProperty, "IsServicesAvailable");
        servicesPriceLabel.SetBinding(Label.TextProperty, "ServicesPrice.AmountExTaxFormatted");

        var cancellationTotalLabel = new Label();
        cancellationTotalLabel.SetBinding(Label.TextProperty, "CancellationTotal.AmountExTaxFormatted");

        // A bound command also controls whether the button is enabled, through the command's
        // CanExecute result.
        var cancellationPolicyButton = new Button();
        cancellationPolicyButton.SetBinding(Button.CommandProperty, "OpenCancellationPolicyCommand");

        var confirmButton = new Button();
        confirmButton.SetBinding(Button.CommandProperty, "ConfirmCancelBookingCommand");

        // Children are laid out top to bottom in this order, and the ScrollView lets the summary
        // scroll when it is taller than the screen.
        Content = new ScrollView
        {
            Content = new StackLayout
            {
                Children =
                {
                    centreView,
                    addressTitleLabel,
                    startDateLabel,
                    placeDescriptionLabel,
                    typeDescriptionLabel,
                    peopleLabel,
                    occupantsLabel,
                    cancellationPriceLabel,
                    servicesLabel,
                    servicesPriceLabel,
                    cancellationTotalLabel,
                    cancellationPolicyButton,
                    confirmButton
                }
            }
        };
    }
}
