/*
 * Builds in code the visual tree for one vendor item in the discounts view: a padded ContentView
 * holding a borderless Frame whose Grid stacks a percentage banner, the vendor name, a cached logo
 * and a bottom divider. Item data arrives only through bindings on Id, Discount, Name and Logo,
 * while colours, styles and font sizes are looked up by key. Both lookups walk parentValues, so
 * that array must be filled before LoadDataTemplate is called.
 */
using FFImageLoading.Forms;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Home.BusinessSavings
{
    using Application = Xamarin.Forms.Application;

	public partial class AccessToDiscountsView : BaseContentView
	{
		private sealed partial class VendorTemplate
		{
			/// <summary>
			/// Searched front to back by both lookups, so a resource or name found on an earlier
			/// entry shadows one on a later entry.
			/// </summary>
			internal object[] parentValues;

			internal object LoadDataTemplate()
			{
				var contentView = new ContentView();
				// Each AutomationId is the item's Id plus a suffix, so Id 7 yields "7ContentView",
				// "7Frame", "7Grid" and so on.
				contentView.SetBinding(Element.AutomationIdProperty, new Binding("Id", stringFormat: "{0}ContentView"));
				contentView.Padding = new Thickness(8, 8, 8, 8);

				var frame = new Frame();
				frame.SetBinding(Element.AutomationIdProperty, new Binding("Id", stringFormat: "{0}Frame"));
				frame.Padding = new Thickness(0);
				frame.Margin = new Thickness(0);
				frame.BorderColor = (Color)FindResource("BorderColor");
				frame.CornerRadius = 0f;
				frame.HasShadow = false;

				var tapGestureRecognizer = new TapGestureRecognizer();
				// The command sits on the binding context of the element named RootPage, not on
				// the item, so that element is used as the binding source.
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenPartnerCommand", source: FindByName("RootPage")));
				// The "." path passes the whole bound item as the command parameter.
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				frame.GestureRecognizers.Add(tapGestureRecognizer);

				var grid = new Grid();
				grid.SetBinding(Element.AutomationIdProperty, new Binding("Id", stringFormat: "{0}Grid"));
				grid.RowSpacing = 4;
				grid.Padding = new Thickness(0, 10, 0, 0);
				// Five rows: banner (auto), name (40), logo (40), row 3 (auto, with no child
				// placed in it here) and divider (auto).
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

				var discountLabel = new Label();
				Grid.SetRow(discountLabel, 0);
				discountLabel.SetBinding(Element.AutomationIdProperty, new Binding("Id", stringFormat: "{0}DiscountLabel"));
				discountLabel.HorizontalTextAlignment = TextAlignment.Center;
				discountLabel.HorizontalOptions = LayoutOptions.Center;
				discountLabel.Padding = new Thickness(6, 2);
				discountLabel.BackgroundColor = (Color)FindResource("BannerDiscountColor");
				// A Discount of 15 is shown as "15%".
				discountLabel.SetBinding(Label.TextProperty, new Binding("Discount", stringFormat: "{0}%"));
				discountLabel.Style = (Style)FindResource("Headline2Regular");
				// This local FontSize takes precedence over any font size set by the style.
				discountLabel.FontSize = (double)FindResource("BodyFontSizeSmall");
				discountLabel.TextColor = Color.White;
				grid.Children.Add(discountLabel);

				var titleLabel = new Label();
				Grid.SetRow(titleLabel, 1);
				titleLabel.SetBinding(Element.AutomationIdProperty, new Binding("Id", stringFormat: "{0}TitleLabel"));
				titleLabel.HorizontalTextAlignment = TextAlignment.Center;
				titleLabel.VerticalTextAlignment = TextAlignment.Center;
				titleLabel.SetBinding(Label.TextProperty, new Binding("Name"));
				titleLabel.Style = (Style)FindResource("Headline3Bold");
				titleLabel.FontSize = (double)FindResource("BodyFontSize");
				grid.Children.Add(titleLabel);

				var logo = new CachedImage();
				Grid.SetRow(logo, 2);
				logo.SetBinding(Element.AutomationIdProperty, new Binding("Id", stringFormat: "{0}Logo"));
				// Tablets get a 100 by 60 logo, other devices 85 by 40; the 60 height is larger
				// than the 40-unit row.
				logo.HeightRequest = Device.Idiom == TargetIdiom.Tablet ? 60 : 40;
				logo.WidthRequest = Device.Idiom == TargetIdiom.Tablet ? 100 : 85;
				logo.DownsampleToViewSize = true;
				logo.Aspect = Aspect.AspectFit;
				logo.VerticalOptions = LayoutOptions.Center;
				logo.HorizontalOptions = LayoutOptions.Center;
				logo.SetBinding(CachedImage.SourceProperty, new Binding("Logo"));
				grid.Children.Add(logo);

				var divider = new BoxView();
				Grid.SetRow(divider, 4);
				divider.VerticalOptions = LayoutOptions.End;
				// iOS gets 3, Android 2, and other platforms keep the current HeightRequest.
				divider.HeightRequest = Device.RuntimePlatform == Device.iOS ? 3
					: Device.RuntimePlatform == Device.Android ? 2
					: divider.HeightRequest;
				// Opaque black.
				divider.Color = new Color(0, 0, 0, 1);
				grid.Children.Add(divider);

				frame.Content = grid;
				contentView.Content = frame;
				return contentView;
			}

			private object FindResource(string key)
			{
				foreach (var parent in parentValues)
				{
					// Only each parent's own Resources dictionary is checked.
					if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
						return value;
				}
				// If no parent has the key, the application-level dictionary is used instead.
				return Application.Current.Resources[key];
			}

			private object FindByName(string name)
			{
				foreach (var parent in parentValues)
				{
					if (parent is BindableObject bindable)
					{
						// Parents without a name scope are skipped; null is returned if none knows
						// the name.
						var found = NameScope.GetNameScope(bindable)?.FindByName(name);
						if (found != null)
							return found;
					}
				}
				return null;
			}
		}
	}
}
