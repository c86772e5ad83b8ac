/*
 * Builds in code the visual tree of a data template that shows the page's current default payment
 * method. The tree holds a card summary, an expiry row, an optional sub-location section and a
 * replacement header, all wrapped in a light-background stack. LoadDataTemplate takes styles,
 * colours and converters from the application resource dictionary. It uses FindReference to look
 * up an element named "root", which is the source for the two expiry-label bindings, while every
 * other binding reads the inherited binding context. Translate turns localisation keys into
 * display strings, and bindings plus two data triggers keep visibility in step with
 * DefaultPaymentItem.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Accounts.ItemTemplates;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class ReplacePaymentPage : BaseContentPage<ReplacePaymentPageViewModel>
    {
        private sealed partial class DefaultPaymentTemplate
        {
            /// <summary>
            /// Creates a new element tree on every call and returns the outer StackLayout as
            /// object. Every resource key used here must exist in Application.Current.Resources,
            /// because the indexer lookups and casts are not guarded.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var resources = Application.Current.Resources;
                // Resolved once and reused as the explicit binding source for both expiry-label
                // bindings; it is null when no scope in parentValues registers that name.
                var root = FindReference("root");

                // The pill text here and the separate expiredPill below both come from the same
                // EXPIRED translation key.
                var paymentItem = new SimplePaymentItemTemplate
                {
                    Margin = new Thickness(16, 20, 16, 20),
                    AutomationId = "PaymentMethodToBeReplaced",
                    ExpiredPillText = Translate("ACCOUNT.REPLACE_PAYMENT_PAGE.EXPIRED")
                };
                paymentItem.SetBinding(SimplePaymentItemTemplate.BankNameProperty, "DefaultPaymentItem.BankName");
                paymentItem.SetBinding(SimplePaymentItemTemplate.CardHolderProperty, "DefaultPaymentItem.CardHolderName");
                paymentItem.SetBinding(SimplePaymentItemTemplate.ImageSourceProperty, "DefaultPaymentItem.CardImageSource");
                // Hides the whole card summary through IsDefaultCardAvailable, independently of
                // the triggers on the enclosing stack.
                paymentItem.SetBinding(VisualElement.IsVisibleProperty, "IsDefaultCardAvailable");
                paymentItem.SetBinding(SimplePaymentItemTemplate.Line1TextProperty, "DefaultPaymentItem.Title");
                paymentItem.SetBinding(SimplePaymentItemTemplate.PaymentMethodTypeProperty, "DefaultPaymentItem.PaymentType");

                var expiredLabel = new Label
                {
                    AutomationId = "ExpiredText",
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Style = (Style)resources["BodyGrayLabel"],
                    TextColor = (Color)resources["ErrorColor"],
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // Shows the label only when the expiry date is not null. This binding and the text
                // binding below read through root rather than the binding context.
                expiredLabel.SetBinding(
                    VisualElement.IsVisibleProperty,
                    new Binding("DefaultPaymentItem.ExpiredDate",
                        converter: (IValueConverter)resources["NotNullConverter"],
                        source: root));

                // Formats the date part only, in payment-card style; TimeProperty is a bindable
                // property, so it is switched off through SetValue.
                var expiryDateConverter = new DateTimeConverter
                {
                    Date = true,
                    IsPaymentCardFormat = true
                };
                expiryDateConverter.SetValue(DateTimeConverter.TimeProperty, false);

                // Joins two values with one space. If ExpiredText is "Expired", the label reads
                // "Expired" followed by a space and the converted ExpiredDate. The date converter
                // comes from calling ProvideValue(null) on the extension directly, outside any
                // XAML parsing.
                expiredLabel.SetBinding(Label.TextProperty, new MultiBinding
                {
                    StringFormat = "{0} {1}",
                    Bindings =
                    {
                        new Binding("DefaultPaymentItem.ExpiredText", source: root),
                        new Binding("DefaultPaymentItem.ExpiredDate",
                            converter: (IValueConverter)((IMarkupExtension)expiryDateConverter).ProvideValue(null),
                            source: root)
                    }
                });

                var expiredPill = new Pill
                {
                    AutomationId = "ExpiredPill",
                    BackgroundColor = (Color)resources["ErrorColor"],
                    HorizontalOptions = LayoutOptions.End,
                    Text = Translate("ACCOUNT.REPLACE_PAYMENT_PAGE.EXPIRED"),
                    VerticalOptions = LayoutOptions.Center
                };

                // Places the label on the left, expanding, and the pill on the right; the top
                // margin is 0 so the row sits directly under the card summary.
                var expiryRow = new StackLayout
                {
                    Margin = new Thickness(16, 0, 16, 20),
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0,
                    Children =
                    {
                        expiredLabel,
                        expiredPill
                    }
                };
                // Gates the whole row on IsExpired. The label inside is also gated on ExpiredDate,
                // so an expired item with no date shows only the pill.
                expiryRow.SetBinding(VisualElement.IsVisibleProperty, "DefaultPaymentItem.IsExpired");

                var cardSeparator = new HorizontalSeparatorFilled();
                // Follows the same flag as the card summary, so the separator disappears along
                // with it.
                cardSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsDefaultCardAvailable");

                var locationLabel = new Label
                {
                    Margin = new Thickness(16, 20, 16, 20),
                    AutomationId = "DefaultPaymentLocationLabel",
                    FontSize = 18,
                    HorizontalOptions = LayoutOptions.Fill,
                    Style = (Style)resources["Headline3Regular"],
                    Text = Translate("ACCOUNT.REPLACE_PAYMENT_PAGE.CARD_LABEL"),
                    TextColor = (Color)resources["GreyishBrownTwo"]
                };
                // FallbackValue "False" applies when the path cannot be resolved, for example when
                // DefaultPaymentItem is null. The heading, the name and the separator repeat the
                // same binding, so all three appear or vanish together.
                locationLabel.SetBinding(
                    VisualElement.IsVisibleProperty,
                    new Binding("DefaultPaymentItem.SubLocationName",
                        converter: (IValueConverter)resources["NotNullOrEmptyConverter"])
                    {
                        FallbackValue = "False"
                    });

                var locationName = new Label
                {
                    Margin = new Thickness(16, 0, 16, 20),
                    AutomationId = "DefaultPaymentLocationName",
                    HorizontalOptions = LayoutOptions.Fill,
                    Style = (Style)resources["BodyTextBlack"]
                };
                locationName.SetBinding(
                    VisualElement.IsVisibleProperty,
                    new Binding("DefaultPaymentItem.SubLocationName",
                        converter: (IValueConverter)resources["NotNullOrEmptyConverter"])
                    {
                        FallbackValue = "False"
                    });
                // With SubLocationName "North", for example, the text becomes "• North".
                locationName.SetBinding(
                    Label.TextProperty,
                    new Binding("DefaultPaymentItem.SubLocationName", stringFormat: "• {0}"));

                var locationSeparator = new HorizontalSeparatorFilled();
                locationSeparator.SetBinding(
                    VisualElement.IsVisibleProperty,
                    new Binding("DefaultPaymentItem.SubLocationName",
                        converter: (IValueConverter)resources["NotNullOrEmptyConverter"])
                    {
                        FallbackValue = "False"
                    });

                var locationSection = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Children =
                    {
                        locationLabel,
                        locationName,
                        locationSeparator
                    }
                };
                // Acts as the outer gate: the children show only when ShowDefaultMethodLabel is
                // true and SubLocationName is non-empty.
                locationSection.SetBinding(VisualElement.IsVisibleProperty, "ShowDefaultMethodLabel");

                var replacementHeader = new HeaderLabel
                {
                    AutomationId = "DefaultForCentresLabel",
                    Text = Translate("ACCOUNT.REPLACE_PAYMENT_PAGE.REPLACEMENT_LABEL")
                };
                // Assigns the raw resource object through SetValue, so no cast to Color happens
                // here.
                replacementHeader.SetValue(VisualElement.BackgroundColorProperty, resources["LightBackgroundColor"]);

                // Uses IsVisible true as the baseline. Each trigger sets it to false while its
                // condition holds, and the setter is undone once the condition stops matching.
                var defaultPaymentCard = new StackLayout
                {
                    IsVisible = true,
                    Spacing = 0,
                    Triggers =
                    {
                        new DataTrigger(typeof(StackLayout))
                        {
                            // Compares the NotNullConverter output with "False", which hides the
                            // card when DefaultPaymentItem is null.
                            Binding = new Binding("DefaultPaymentItem",
                                converter: (IValueConverter)resources["NotNullConverter"]),
                            Value = "False",
                            Setters =
                            {
                                new Setter
                                {
                                    Property = VisualElement.IsVisibleProperty,
                                    Value = false
                                }
                            }
                        },
                        new DataTrigger(typeof(StackLayout))
                        {
                            Binding = new Binding("DefaultPaymentItem.PaymentType"),
                            Value = PaymentMethodType.Unknown,
                            Setters =
                            {
                                new Setter
                                {
                                    // The second trigger hides the card when PaymentType equals
                                    // PaymentMethodType.Unknown, even if an item is present.
                                    Property = VisualElement.IsVisibleProperty,
                                    Value = false
                                }
                            }
                        }
                    },
                    Children =
                    {
                        paymentItem,
                        expiryRow,
                        cardSeparator,
                        locationSection,
                        replacementHeader
                    }
                };

                // Adds a HorizontalSeparator below the card stack. The separator stays visible
                // even when the triggers hide the card.
                return new StackLayout
                {
                    BackgroundColor = (Color)resources["LightBackgroundColor"],
                    Spacing = 0,
                    Children =
                    {
                        defaultPaymentCard,
                        new HorizontalSeparator()
                    }
                };
            }

            /// <summary>
            /// Walks parentValues in order and returns the first element registered under name in
            /// the name scope attached to a BindableObject entry. Entries that are not bindable, or
            /// that have no scope, are skipped.
            /// </summary>
            object FindReference(string name)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is BindableObject bindable
                        && Xamarin.Forms.Internals.NameScope.GetNameScope(bindable)?.FindByName(name) is object found)
                        return found;
                }

                // Returns null when no scope knows the name, which leaves root null for the expiry
                // bindings.
                return null;
            }

            /// <summary>
            /// Wraps StaticTranslateExtension, calling ProvideValue with a null service provider
            /// and casting the result to string.
            /// </summary>
            static string Translate(string key) =>
                (string)((IMarkupExtension)new StaticTranslateExtension { Key = key }).ProvideValue(null);
        }
    }
}
