/*
 * Builds the row view for one payment method in code: a grid with a separator on top, a
 * sub-location header, a description label and a trailing icon, each bound to the row's item.
 * Tapping the row runs a command found on the binding context of the element named "root" and
 * passes the item itself as the parameter. Margins, alignment and icon rotation go through the
 * flow-direction markup extensions. Styles, converters, fonts and colours are looked up by key,
 * first on this view and its ancestors, then in the application resources.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    using Application = Xamarin.Forms.Application;

	public sealed partial class CentresDefaultPaymentMethodView : StackLayout
	{
		private View CreatePaymentMethodItemView()
		{
			var paymentMethodGrid = new Grid
			{
				Margin = new Thickness(16, -1, 16, 0),
				ColumnSpacing = 0,
				RowSpacing = 0
			};

			var tapGestureRecognizer = new TapGestureRecognizer();
			// The command is read from the binding context of the "root" element, not from the
			// row. The parameter binding "." hands the handler the tapped row's own binding
			// context.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
				new Binding("BindingContext.PaymentItemTappedCommand", source: this.FindByName<object>("root")));
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			paymentMethodGrid.GestureRecognizers.Add(tapGestureRecognizer);

			// Row 0 is one unit tall for the separator, and rows 1 and 2 size to their content.
			// Column 1 is a fixed 11 units for the icon, and column 0 takes the remaining width.
			paymentMethodGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
			paymentMethodGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			paymentMethodGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			paymentMethodGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			paymentMethodGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(11) });

			var horizontalSeparator = new HorizontalSeparator
			{
				Margin = new Thickness(-2, 0, -10, 0)
			};
			Grid.SetRow(horizontalSeparator, 0);
			paymentMethodGrid.Children.Add(horizontalSeparator);

			var groupItemLabel = new Label
			{
				Margin = new Thickness(0, 20, 0, 0),
				AutomationId = "GroupItemLabel",
				HorizontalOptions = LayoutOptions.StartAndExpand
			};
			Grid.SetRow(groupItemLabel, 1);
			// The header spans both columns, so it can use the icon column's width too.
			Grid.SetColumnSpan(groupItemLabel, 2);
			// Visibility follows SubLocationName through the converter. FallbackValue "False"
			// hides the header when the binding cannot resolve.
			groupItemLabel.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("SubLocationName", converter: FindStaticResource<IValueConverter>("NotNullOrEmptyConverter")) { FallbackValue = "False" });
			groupItemLabel.Style = FindStaticResource<Style>("HeaderLabel");
			groupItemLabel.SetBinding(Label.TextProperty, new Binding("SubLocationName"));
			paymentMethodGrid.Children.Add(groupItemLabel);

			var descriptionLabel = new Label();
			Grid.SetRow(descriptionLabel, 2);
			descriptionLabel.Margin = GetFlowDirectionThickness(0, 10, 20, 16);
			descriptionLabel.AutomationId = "DescriptionLabel";
			descriptionLabel.FontSize = 14;
			descriptionLabel.HorizontalTextAlignment = (TextAlignment)GetFlowDirectionValue(FlowDirectionType.Left);
			descriptionLabel.Style = FindStaticResource<Style>("ErrorLabel");
			descriptionLabel.SetBinding(Label.TextProperty, new Binding("PlaceHolderText"));
			descriptionLabel.VerticalOptions = LayoutOptions.Center;
			descriptionLabel.VerticalTextAlignment = TextAlignment.Center;

			// When the converter yields "False" for SubLocationName, the description's top margin
			// grows from 10 to 20. For example, (0,10,20,16) becomes (0,20,20,16).
			var descriptionTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("SubLocationName", converter: FindStaticResource<IValueConverter>("NotNullOrEmptyConverter")) { FallbackValue = "False" },
				Value = "False"
			};
			descriptionTrigger.Setters.Add(new Setter
			{
				Property = View.MarginProperty,
				Value = GetFlowDirectionThickness(0, 20, 20, 16)
			});
			descriptionLabel.Triggers.Add(descriptionTrigger);
			paymentMethodGrid.Children.Add(descriptionLabel);

			var iconImage = new Image();
			Grid.SetRow(iconImage, 2);
			Grid.SetColumn(iconImage, 1);
			iconImage.Margin = GetFlowDirectionThickness(0, 10, 0, 16);
			iconImage.HorizontalOptions = LayoutOptions.End;
			// The flow-direction value for DefaultFlow is cast to double and used as the Y
			// rotation, so the icon's orientation follows the layout direction.
			iconImage.RotationY = (double)GetFlowDirectionValue(FlowDirectionType.DefaultFlow);
			iconImage.VerticalOptions = LayoutOptions.Center;
			iconImage.Source = new FontImageSource
			{
				FontFamily = FindStaticResource<string>("PantheonIcons"),
				Glyph = "\ue978",
				Size = 24,
				Color = FindStaticResource<Color>("PrimaryColor")
			};

			// This mirrors the description trigger, so with no header the icon's top margin also
			// moves from 10 to 20 and stays level with the text.
			var iconTrigger = new DataTrigger(typeof(Image))
			{
				Binding = new Binding("SubLocationName", converter: FindStaticResource<IValueConverter>("NotNullOrEmptyConverter")) { FallbackValue = "False" },
				Value = "False"
			};
			iconTrigger.Setters.Add(new Setter
			{
				Property = View.MarginProperty,
				Value = GetFlowDirectionThickness(0, 20, 0, 16)
			});
			iconImage.Triggers.Add(iconTrigger);
			paymentMethodGrid.Children.Add(iconImage);

			return paymentMethodGrid;
		}

		private static Thickness GetFlowDirectionThickness(double left, double top, double right, double bottom)
		{
			var extension = new FlowDirectionThicknessExtension { Value = new Thickness(left, top, right, bottom) };
			// ProvideValue gets a null service provider, so the extension has to produce the
			// adjusted Thickness from Value alone.
			return (Thickness)((IMarkupExtension)extension).ProvideValue(null);
		}

		private static object GetFlowDirectionValue(FlowDirectionType key)
		{
			var extension = new FlowDirectionExtension { Key = key };
			return ((IMarkupExtension)extension).ProvideValue(null);
		}

		private T FindStaticResource<T>(string key)
		{
			object value;
			// Ancestors are searched nearest first, and only VisualElement ancestors have their
			// resources checked. The first one holding the key wins. If that value is not a T,
			// default(T) is returned at once instead of searching further up.
			for (Element element = this; element != null; element = element.Parent)
			{
				if (element is VisualElement provider && provider.Resources.TryGetValue(key, out value))
					return value is T typedValue ? typedValue : default(T);
			}

			var application = Application.Current;
			if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out value))
				return value is T typedValue ? typedValue : default(T);

			// A key found nowhere gives default(T), for example null for a Style.
			return default(T);
		}
	}
}
