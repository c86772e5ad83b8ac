/*
 * Builds the plan cards shown in the page's carousel in code rather than XAML. Each card is a
 * container sized to the carousel, holding a framed stack with an icon, name, description, a
 * scrollable feature list and an upgrade button. Card bindings read the plan through the card's
 * binding context via "Content." paths, while the button's command comes from the page's view
 * model. Feature rows come from the second builder, used as the list's item template, and
 * resources are looked up on the page first, then on the application.
 */
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
	using Application = Xamarin.Forms.Application;

	public sealed partial class RegistrationCompletedPage : BaseContentPage<RegistrationCompletedPageViewModel>
	{
		private View CreatePlanItemView()
		{
			var container = new ContentView();
			// Binding the width to the carousel's Width makes each card fill exactly one carousel
			// page and follow it when the carousel resizes.
			container.SetBinding(VisualElement.WidthRequestProperty, new Binding("Width", source: carousel));

			var frame = new Frame
			{
				Margin = new Thickness(20, 2),
				Padding = new Thickness(20),
				BorderColor = GetResource<Color>("BorderColor"),
				CornerRadius = 0,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HasShadow = Device.RuntimePlatform == Device.Android
			};
			frame.Effects.Add(new ShadowEffect());

			var item = new StackLayout
			{
				StyleId = "item",
				HorizontalOptions = LayoutOptions.Start
			};

			var icon = new FontImageSource
			{
				FontFamily = GetResource<string>("PantheonIcons"),
				Size = 24,
				Color = GetResource<Color>("PrimaryColor")
			};
			// The "Content." prefix means the card's binding context is not the plan itself but
			// something whose Content property holds it.
			icon.SetBinding(FontImageSource.GlyphProperty, new Binding("Content.IconCode"));

			var image = new Image
			{
				HorizontalOptions = LayoutOptions.Start,
				Source = icon
			};
			item.Children.Add(image);

			var nameLabel = new Label
			{
				FontSize = 20,
				Style = GetResource<Style>("Headline1Bold")
			};
			// The AutomationId is derived from the name, so a plan named "Basic" gets
			// "PlanNameLabel_Basic".
			nameLabel.SetBinding(Element.AutomationIdProperty, new Binding("Content.Name", stringFormat: "PlanNameLabel_{0}"));
			nameLabel.SetBinding(Label.TextProperty, new Binding("Content.Name"));
			item.Children.Add(nameLabel);

			var descriptionLabel = new Label
			{
				Margin = new Thickness(0, 16, 0, 12),
				Style = GetResource<Style>("BodyDarkLabel")
			};
			// The description label's AutomationId is also keyed by the plan's Name, not its
			// Description, giving "PlanDescriptionLabel_Basic".
			descriptionLabel.SetBinding(Element.AutomationIdProperty, new Binding("Content.Name", stringFormat: "PlanDescriptionLabel_{0}"));
			descriptionLabel.SetBinding(Label.TextProperty, new Binding("Content.Description"));
			item.Children.Add(descriptionLabel);

			var features = new StackLayout
			{
				Margin = new Thickness(0, 0, 0, 16),
				Spacing = 12
			};
			features.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Content.Features"));
			// Each feature gets a fresh row from CreatePlanFeatureItemView, whose bindings are
			// relative to that single feature.
			BindableLayout.SetItemTemplate(features, new DataTemplate(CreatePlanFeatureItemView));

			var scrollView = new ScrollView
			{
				Content = features
			};
			item.Children.Add(scrollView);

			var upgradeButton = new Button
			{
				AutomationId = "UpgradeMembershipButton",
				HeightRequest = 48,
				Style = GetResource<Style>("PrimaryButton"),
				Text = (string)((IMarkupExtension)new StaticTranslateExtension
				{
					IsUppercase = true,
					Key = "ONBOARDING.REGISTRATION_COMPLETED_PAGE.UPGRADE_MEMBERSHIP"
				}).ProvideValue(null),
				VerticalOptions = LayoutOptions.EndAndExpand
			};
			// Using the page as the source reaches the page's view model command, and "." passes
			// the card's own binding context as the parameter.
			upgradeButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.UpgradeMembershipCommand", source: this));
			upgradeButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
			item.Children.Add(upgradeButton);

			frame.Content = item;
			container.Content = frame;
			return container;
		}

		/// <summary>
		/// One feature row of a plan card: the feature's icon in a 20-wide box beside its
		/// wrapping description (the row the compiled template in RegistrationCompletedPage.TemplateLoaders builds).
		/// </summary>
		private View CreatePlanFeatureItemView()
		{
			var icon = new FontImageSource
			{
				FontFamily = GetResource<string>("PantheonIcons"),
				Size = 16,
				Color = GetResource<Color>("DarkTextColor")
			};
			icon.SetBinding(FontImageSource.GlyphProperty, new Binding("IconCode"));

			var iconBox = new ContentView
			{
				WidthRequest = 20,
				Content = new Image { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, Source = icon }
			};

			var descriptionLabel = new Label
			{
				LineBreakMode = LineBreakMode.WordWrap,
				Style = GetResource<Style>("BodyDarkLabel")
			};
			descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));

			// The icon box and the wrapping description sit side by side with 16 units between
			// them.
			return new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 16,
				Children = { iconBox, descriptionLabel }
			};
		}

		private T GetResource<T>(string key)
		{
			// Page resources win over application resources; if the key is in neither, the
			// application dictionary's indexer throws, and a value of the wrong type fails the
			// cast.
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return (T)value;
			}

			return (T)Application.Current.Resources[key];
		}
	}
}
