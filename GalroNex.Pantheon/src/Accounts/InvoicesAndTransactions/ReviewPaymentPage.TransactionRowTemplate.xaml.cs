/*
 * Builds, in code, the view shown for one transaction row on the payment review page. The row is a
 * horizontal stack with the transaction reference on the left and, on the right, a vertical stack
 * holding the formatted price above the formatted local price. Font sizes and styles come from the
 * application-wide resources, and each label binds to a property of the row's binding context. The
 * local price label is hidden by its visibility binding when that value is null or empty.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.ResxTranslations;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.InvoicesAndTransactions
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class ReviewPaymentPage : BaseContentPage<ReviewPaymentPageViewModel>
    {
        /// <summary>
        /// Returns a fresh view tree on each call, so rows share no controls; the casts throw if an
        /// application resource is missing or of another type.
        /// </summary>
        private object LoadDataTemplate()
        {
            // Both stacks are marked headless so Xamarin.Forms can drop their native views and
            // flatten the tree, which only works while they carry no background or gestures.
            return new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(16, 5),
                Padding = new Thickness(0),
                Spacing = 10,
                Children =
                {
                    new Label { FontSize = (double)Application.Current.Resources["BodyFontSizeSmall"], Style = (Style)Application.Current.Resources["BodyTextBlack"], AutomationId = "TransactionReferenceLabel", HorizontalOptions = LayoutOptions.StartAndExpand }.Apply(c => c.SetBinding(Label.TextProperty, new Binding("TransactionReference"))),
                    new StackLayout
                    {
                        Orientation = StackOrientation.Vertical,
                        Spacing = 0,
                        Children = {
                            new Label { FontSize = (double)Application.Current.Resources["BodyFontSizeSmall"], Style = (Style)Application.Current.Resources["BodyTextBlack"], HorizontalOptions = LayoutOptions.End, AutomationId = "FormatedPriceLabel" }.Apply(c => c.SetBinding(Label.TextProperty, new Binding("FormattedPrice"))),
                            new Label { FontSize = (double)Application.Current.Resources["BodyFontSizeSmall"], HorizontalOptions = LayoutOptions.End, Style = (Style)Application.Current.Resources["BodyTextBlack"], Margin = new Thickness(0, 10, 0, 0), AutomationId = "FormatedLocalPriceLabel" }.Apply(c => c.SetBinding(Label.TextProperty, new Binding("FormattedLocalPrice") )).Apply(c =>c.SetBinding(Label.IsVisibleProperty, new Binding("FormattedLocalPrice",converter: Resources["NotNullOrEmptyConverter"] as IValueConverter)))
                        }
                    }.Apply(c => CompressedLayout.SetIsHeadless(c, true))
                }
            }.Apply(c => CompressedLayout.SetIsHeadless(c, true));
        }
    }
}
