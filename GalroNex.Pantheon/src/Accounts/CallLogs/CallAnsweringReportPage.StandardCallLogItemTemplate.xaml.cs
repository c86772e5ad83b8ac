/*
 * Builds in code the view for one call-log row: a three-row grid with a separator, the start date
 * and time, the caller's phone number, and an arrow icon beside both text rows. Styles, colours
 * and the page root are looked up through parentValues before any application-wide fallback.
 * Tapping the row sends the row's item to a command on the page's binding context. parentValues
 * must be assigned before LoadDataTemplate runs, because both lookups enumerate it.
 */
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;

namespace GalroNex.Pantheon.Accounts.CallLogs {
    using Application = Xamarin.Forms.Application;

    public sealed partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel> {
        private sealed partial class StandardCallLogItemTemplateLoader {
            /// <summary>
            /// Enclosing objects searched in array order by both lookups, where the first match
            /// wins.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate() {
                var grid = new Grid {
                    Padding = new Thickness(20, 0, 20, 16),
                    BackgroundColor = (Color)FindStaticResource("LightBackgroundColor"),
                    RowSpacing = 0
                };
                // Row 0 holds the separator and rows 1 and 2 the labels; column 0 stretches while
                // column 1 sizes to the arrow.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var tapGesture = new TapGestureRecognizer();
                // The command is read from the binding context of the element named "root" rather
                // than from the row's item.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenCallLogDetailsCommand", source: FindRoot()));
                // The path "." passes the row's own binding context, so the command receives the
                // tapped call log.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tapGesture.NumberOfTapsRequired = 1;
                grid.GestureRecognizers.Add(tapGesture);

                // The negative side margins cancel the grid's 20-unit padding, so the line runs
                // the full row width; the bottom margin of 16 spaces it from the date.
                var separator = new HorizontalSeparator { Margin = new Thickness(-20, 0, -20, 16) };
                Grid.SetRow(separator, 0);
                Grid.SetColumn(separator, 0);
                Grid.SetColumnSpan(separator, 2);
                grid.Children.Add(separator);

                var startDateLabel = new Label { Style = (Style)FindStaticResource("TextGray") };
                Grid.SetRow(startDateLabel, 1);
                Grid.SetColumn(startDateLabel, 0);
                startDateLabel.SetBinding(Label.TextProperty, new Binding("StartDate", converter: new DateTimeConverter { Date = true, Time = true }));
                grid.Children.Add(startDateLabel);

                var phoneNumberLabel = new Label { Style = (Style)FindStaticResource("TextGray") };
                Grid.SetRow(phoneNumberLabel, 2);
                Grid.SetColumn(phoneNumberLabel, 0);
                phoneNumberLabel.SetBinding(Label.TextProperty, new Binding("Caller.PhoneNumber"));
                grid.Children.Add(phoneNumberLabel);

                var flowDirection = new FlowDirectionExtension { Key = GalroNex.Pantheon.Core.Common.Helpers.FlowDirectionType.Rotation };
                var arrowImage = new Image {
                    HorizontalOptions = LayoutOptions.End,
                    RotationY = (double)((IMarkupExtension)flowDirection).ProvideValue(null),
                    VerticalOptions = LayoutOptions.Center,
                    Source = new FontImageSource {
                        FontFamily = (string)FindStaticResource("PantheonIcons"),
                        Glyph = "\uE978",
                        Size = 12,
                        Color = (Color)FindStaticResource("PrimaryColor")
                    }
                };
                Grid.SetRow(arrowImage, 1);
                // Spanning rows 1 and 2 lets the vertically centred arrow sit midway between the
                // date and the number.
                Grid.SetRowSpan(arrowImage, 2);
                Grid.SetColumn(arrowImage, 1);
                grid.Children.Add(arrowImage);

                return grid;
            }

            private object FindRoot() {
                // Only bindable parents can carry a name scope; the first scope that resolves
                // "root" is used, and null is returned if none does.
                foreach (var parent in parentValues.OfType<BindableObject>()) {
                    var value = Xamarin.Forms.Internals.NameScope.GetNameScope(parent)?.FindByName("root");
                    if (value != null) {
                        return value;
                    }
                }
                return null;
            }

            /// <summary>
            /// Each visual parent's own resource dictionary is checked before the application's
            /// resources; an unknown key yields null.
            /// </summary>
            private object FindStaticResource(string key) {
                foreach (var parent in parentValues.OfType<VisualElement>()) {
                    if (parent.Resources != null && parent.Resources.TryGetValue(key, out var value)) {
                        return value;
                    }
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue)) {
                    return appValue;
                }
                return null;
            }
        }
    }
}
