/*
 * Builds the deposit balances page in code: a collection view bound to DepositBalanceCountries,
 * shown when AccountHasDepositBalances is true, or otherwise an info panel with an icon and
 * NoDepositBalancesText.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Converters;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
    using Application = Xamarin.Forms.Application;

	public sealed partial class DepositBalancesPage : BaseContentPage<DepositBalancesPageViewModel>
	{
		private DepositBalancesPage depositBalancesPage;
		private CustomCollectionView CollectionView;
		private Grid infoContainer;
		private Frame iconFrame;
		private Label titleLabel;

		/// <summary>
		/// The converters go into the page's Resources before any lookup needs them;
		/// InverseBoolConverter is not added here, so it must come from application resources.
		/// </summary>
		private void InitializeComponent()
		{
			depositBalancesPage = this;
			StyleId = "depositBalancesPage";

			var resources = new ResourceDictionary();
			resources.Add("EqualConverter", new EqualConverter());
			resources.Add("ListIsNullOrEmptyConverter", new ListIsNullOrEmptyConverter());
			Resources = resources;

			AutomationId = "DepositBalancesPage";
			BackgroundColor = GetStaticResource<Color>("PageBackgroundColor");

			var rootGrid = new Grid
			{
				BackgroundColor = GetStaticResource<Color>("PageBackgroundColor")
			};

			var noResultsLabel = new Label
			{
				AutomationId = "DepositBalancesNoResultsLabel",
				HorizontalTextAlignment = TextAlignment.Center,
				Style = GetStaticResource<Style>("SubtitleLabel"),
				Text = (string)new StaticTranslateExtension { Key = "GENERAL.ERROR_MESSAGE.NO_RESULTS" }.ProvideValue(null),
				VerticalTextAlignment = TextAlignment.Center
			};
			noResultsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("DepositBalanceCountries", converter: GetStaticResource<IValueConverter>("ListIsNullOrEmptyConverter")));

			var footer = new HorizontalSeparatorFilled
			{
				HeightRequest = 160d
			};
			footer.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, false);
			footer.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);

			CollectionView = new CustomCollectionView
			{
				StyleId = "CollectionView",
				AutomationId = "DepositBalancesCollectionView",
				BackgroundColor = GetStaticResource<Color>("PageBackgroundColor"),
				SelectionMode = SelectionMode.None,
				VerticalOptions = LayoutOptions.FillAndExpand,
				EmptyView = noResultsLabel,
				ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
				{
					HorizontalItemSpacing = 0d,
					VerticalItemSpacing = 0d
				},
				Footer = footer
			};
			CollectionView.SetBinding(VisualElement.IsVisibleProperty, "AccountHasDepositBalances");
			CollectionView.SetBinding(ItemsView.ItemsSourceProperty, "DepositBalanceCountries");
			CollectionView.ItemTemplate = CreateDepositBalanceCountryTemplate();
			rootGrid.Children.Add(CollectionView);

			infoContainer = new Grid
			{
				StyleId = "infoContainer"
			};
			infoContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("AccountHasDepositBalances", converter: GetStaticResource<IValueConverter>("InverseBoolConverter")));
			infoContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			infoContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

			var iconSource = new FontImageSource
			{
				FontFamily = GetStaticResource<string>("PantheonIcons"),
				Glyph = "\uE94A",
				Size = 65d,
				Color = GetStaticResource<Color>("PrimaryColor")
			};

			var iconImage = new Image
			{
				Margin = new Thickness(29d),
				HorizontalOptions = LayoutOptions.Fill,
				RotationY = (double)new FlowDirectionExtension { Key = FlowDirectionType.RotationY }.ProvideValue(null),
				VerticalOptions = LayoutOptions.Fill,
				Source = iconSource
			};

			iconFrame = new Frame
			{
				StyleId = "iconFrame",
				Margin = new Thickness(16d, 29d, 16d, 0d),
				Padding = new Thickness(0d),
				BackgroundColor = GetStaticResource<Color>("LightBackgroundColor"),
				CornerRadius = 50f,
				HasShadow = false,
				HeightRequest = 105d,
				HorizontalOptions = LayoutOptions.Center,
				WidthRequest = 105d,
				Content = iconImage
			};
			iconFrame.SetValue(ShadowEffect.OffsetProperty, 5f);
			iconFrame.SetValue(ShadowEffect.OpacityProperty, 0.1);
			double shadowRadius = Device.RuntimePlatform == Device.iOS ? 10d : Device.RuntimePlatform == Device.Android ? 26d : 0d;
			iconFrame.SetValue(ShadowEffect.RadiusProperty, shadowRadius);
			iconFrame.Effects.Add(new ShadowEffect());
			infoContainer.Children.Add(iconFrame);

			titleLabel = new Label
			{
				StyleId = "titleLabel",
				Margin = new Thickness(16d, 20d, 16d, 0d),
				AutomationId = "TitleLabel",
				FontSize = 20d,
				HorizontalOptions = LayoutOptions.Fill,
				HorizontalTextAlignment = TextAlignment.Center,
				LineBreakMode = LineBreakMode.WordWrap,
				Style = GetStaticResource<Style>("LabelBase")
			};
			Grid.SetRow(titleLabel, 1);
			titleLabel.SetBinding(Label.TextProperty, "NoDepositBalancesText");
			infoContainer.Children.Add(titleLabel);

			rootGrid.Children.Add(infoContainer);
			Content = rootGrid;
		}

		private T GetStaticResource<T>(string key)
		{
			object value;
			// Page resources are checked first, so they override application entries with the same
			// key.
			if (Resources != null && Resources.TryGetValue(key, out value) && value is T localValue)
			{
				return localValue;
			}

			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value) && value is T appValue)
			{
				return appValue;
			}

			// A missing or wrongly typed key yields default without throwing, such as null for a
			// Style or converter.
			return default(T);
		}
	}
}
