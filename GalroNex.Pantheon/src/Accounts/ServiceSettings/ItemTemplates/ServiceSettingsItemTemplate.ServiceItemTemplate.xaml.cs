/*
 * Builds in code the layout for one configurable service in a list: a separator, a name label, a
 * description label and a manage button in a three-row, two-column grid. The labels and the
 * button's visibility bind to the item's binding context, which is a ConfigurableService. The
 * button's command instead comes from an element named "itemRoot", which is looked up in this
 * class's name scope at the moment the method runs. Data triggers on the service type change the
 * text and style when the item is MFA.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class ServiceSettingsItemTemplate : Xamarin.Forms.Grid
    {
        /// <summary>
        /// Builds the layout of a single service settings item.
        /// </summary> 
        private Grid LoadDataTemplate()
        {
            // The separator sits in row 0 across both columns, above the item's text.
            var separator = new HorizontalSeparator
            {
                Margin = new Thickness(8,0),
            };
            Grid.SetRow(separator, 0);
            Grid.SetColumnSpan(separator, 2);

            // The margin comes from calling the markup extension directly with a null service
            // provider, rather than through XAML.
            var nameLabel = new Label()
            {
                Margin = (Thickness)((IMarkupExtension)new FlowDirectionThicknessExtension(){ Value = new Thickness(16,15,0,5) }).ProvideValue(null),
                AutomationId = "ServiceNameLabel",
                HorizontalOptions = LayoutOptions.Start,
                Style = (Style)Application.Current.Resources["BodyTextBlack"],
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetRow(nameLabel, 1);
            Grid.SetColumn(nameLabel, 0);
            // This combines the name and the count, so Name "Voicemail" with Count 3 shows
            // "Voicemail (3)".
            nameLabel.SetBinding(Label.TextProperty, new MultiBinding
            {
                Bindings =
                    {
                        new Binding(nameof(ConfigurableService.Name)),
                        new Binding(nameof(ConfigurableService.Count))
                    }
                ,
                StringFormat = "{0} ({1})"
            });
            // For MFA items, this trigger replaces the combined text with the name alone and
            // switches the style. If the type later stops being MFA, the trigger's setters are
            // undone, which restores the multi-binding and the BodyTextBlack style.
            nameLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding(nameof(ConfigurableService.ConfigurableServiceType)),
                Value = ConfigurableServiceType.MFA,

                Setters =
                {
                    new Setter
                    {
                        Property = Label.TextProperty,
                        Value = new Binding(nameof(ConfigurableService.Name))
                    },

                    new Setter
                    {
                        Property = VisualElement.StyleProperty,
                        Value = Application.Current.Resources["TextBoldDark"]
                    }
                }
            });

            // The default description is resolved once, when the layout is built, from the
            // greeting-description key and is not bound to the item. The trigger below swaps in a
            // different translated key for MFA items.
            var descriptionLabel = new Label()
            {
                Margin = (Thickness)((IMarkupExtension)new FlowDirectionThicknessExtension(){ Value = new Thickness(16,0,0,15) }).ProvideValue(null),
                AutomationId = "ServiceDescriptionLabel",
                HorizontalOptions = LayoutOptions.Start,
                Style = (Style)Application.Current.Resources["TextGraySmall"],
                Text = (string)((IMarkupExtension)new StaticTranslateExtension { Key = "ACCOUNT.SERVICE_SETTINGS.SERVICE_SETTINGS_PAGE.UPDATE_GREETING_DESCRIPTION" }).ProvideValue(null),
                VerticalOptions = LayoutOptions.Center,

                Triggers =
                {
                    new DataTrigger(typeof(Label))
                    {
                        Binding = new Binding(nameof(ConfigurableService.ConfigurableServiceType)),
                        Value = ConfigurableServiceType.MFA,
                        Setters =
                        {
                            new Setter
                            {
                                Property = Label.TextProperty,
                                Value = ((IMarkupExtension)new StaticTranslateExtension { Key = "ACCOUNT.MAIL_FORWADING_ADDRESS.DESCRIPTION" }).ProvideValue(null)
                            }
                        }
                    }
                },
            };
            Grid.SetRow(descriptionLabel, 2);
            Grid.SetColumn(descriptionLabel, 0);

            // The button sits in the right column and spans rows 1 and 2, so it lines up beside
            // both labels.
            var manageButton = new Button
            {
                Margin = new Thickness(16,0),
                AutomationId = "ManageButton",
                HorizontalOptions = LayoutOptions.End,
                Style = (Style)Application.Current.Resources["TertiaryHeaderButton"],
                Text = (string)((IMarkupExtension)new StaticTranslateExtension { IsUppercase = true, Key = "ACCOUNT.SERVICE_SETTINGS.SERVICE_SETTINGS_PAGE.MANAGE" }).ProvideValue(null),
            };
            Grid.SetRow(manageButton, 1);
            Grid.SetRowSpan(manageButton, 2);
            Grid.SetColumn(manageButton, 1);
            // The command is OpenDetailsCommand on the "itemRoot" element rather than on the item.
            // Binding the parameter to "." passes the item's own binding context, the service, to
            // that command.
            manageButton.SetBinding(Button.CommandProperty, new Binding("OpenDetailsCommand", source: this.FindByName<object>("itemRoot")));
            manageButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            // The button is shown only for services whose CanManage is true.
            manageButton.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ConfigurableService.CanManage)));

            // The star column takes the width left over after the auto-sized button column. With
            // zero spacing, the gaps between cells come only from the children's margins.
            var grid = new Grid
            {
                AutomationId = "ServiceLayout",
                ColumnSpacing = 0,
                RowSpacing = 0,

                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },

                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },

                Children =
                {
                    separator,
                    nameLabel,
                    descriptionLabel,
                    manageButton
                }
            };

            return grid;
        }
    }
}
