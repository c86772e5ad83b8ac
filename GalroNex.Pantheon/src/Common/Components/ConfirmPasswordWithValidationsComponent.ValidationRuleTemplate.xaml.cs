/*
 * Builds the visual tree for one validation-rule row in code: a two-column grid with a status icon
 * and a message label, bound to the row's AutomationId, IsUIVisible, IsRuleValid and
 * ValidationMessage properties. The icon starts with an error-colored glyph, and a data trigger
 * swaps in a success-colored glyph while IsRuleValid equals "True". Fonts, colors and styles are
 * read from the application resources each time LoadDataTemplate runs, so those keys must already
 * be registered.
 */
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmPasswordWithValidationsComponent : Grid
    {
        private sealed class ValidationRuleTemplate
        {
            internal object LoadDataTemplate()
            {
                var root = new Grid
                {
                    RowSpacing = 0d
                };
                root.SetBinding(Element.AutomationIdProperty, "AutomationId");
                // The Auto column is sized to the icon, and the Star column gives the label all
                // remaining width.
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var marginExtension = new FlowDirectionThicknessExtension
                {
                    Value = new Thickness(20d, 5d, 12d, 5d)
                };

                var tickIcon = new Image
                {
                    AutomationId = "TickIcon",
                    Margin = (Thickness)((IMarkupExtension)marginExtension).ProvideValue(null),
                    Source = new FontImageSource
                    {
                        FontFamily = (string)GetResource("PantheonIcons"),
                        Glyph = "\uE92F",
                        Size = 14d,
                        Color = (Color)GetResource("ErrorColor")
                    }
                };
                Grid.SetColumn(tickIcon, 0);
                // The icon and the label share the IsUIVisible binding, so the whole row shows or
                // hides together.
                tickIcon.SetBinding(VisualElement.IsVisibleProperty, "IsUIVisible");

                var validTrigger = new DataTrigger(typeof(Image))
                {
                    Binding = new Binding("IsRuleValid"),
                    Value = "True"
                };
                // While the trigger holds, this setter overrides Source; when it stops holding,
                // the error-colored source set above returns.
                validTrigger.Setters.Add(new Setter
                {
                    Property = Image.SourceProperty,
                    Value = new FontImageSource
                    {
                        FontFamily = (string)GetResource("PantheonIcons"),
                        Glyph = "\uE9DD",
                        Size = 14d,
                        Color = (Color)GetResource("SuccessColor")
                    }
                });
                tickIcon.Triggers.Add(validTrigger);
                root.Children.Add(tickIcon);

                var messageLabel = new Label
                {
                    Margin = new Thickness(0d, 5d),
                    Style = (Style)GetResource("BodyGrayLabel")
                };
                Grid.SetColumn(messageLabel, 1);
                messageLabel.SetBinding(Element.AutomationIdProperty, "AutomationId");
                messageLabel.SetBinding(VisualElement.IsVisibleProperty, "IsUIVisible");
                messageLabel.SetBinding(Label.TextProperty, "ValidationMessage");
                root.Children.Add(messageLabel);

                return root;
            }

            private static object GetResource(string key)
            {
                // The ResourceDictionary indexer throws on a missing key, and the callers' casts
                // fail if the stored value has the wrong type.
                return Application.Current.Resources[key];
            }
        }
    }
}
