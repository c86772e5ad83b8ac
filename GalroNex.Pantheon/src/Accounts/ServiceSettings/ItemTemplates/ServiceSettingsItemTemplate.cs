/*
 * Builds, in code, a two-row country item: a header with flag, name and chevron expands into a
 * bound list of service centres, with a separator below, and the chevron flips when expanded.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

	public sealed partial class ServiceSettingsItemTemplate : Grid
	{
		private ServiceSettingsItemTemplate itemRoot;
		/// <summary>
		/// Set in InitializeComponent; its IsExpanded drives both the centres list visibility and
		/// the chevron trigger.
		/// </summary>
		private ExpandableLayout countryLayout;

		/// <summary>
		/// Builds the country row: header grid expands to its centres list, separator in second
		/// row.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ResourceDictionary();
			var centreItemTemplate = new DataTemplate();
			var serviceItemTemplate = new DataTemplate();
			var expandableLayout = new ExpandableLayout();
			var countryGrid = new Grid();
			var flagFrame = new Frame();
			var flagImage = new SvgCachedImage();
			var countryLabel = new Label();
			var chevronImage = new Image();
			var centresLayout = new StackLayout();
			var separator = new HorizontalSeparator();

			INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);
			nameScope.RegisterName("itemRoot", this);
			if (StyleId == null)
			{
				StyleId = "itemRoot";
			}
			nameScope.RegisterName("countryLayout", expandableLayout);
			if (expandableLayout.StyleId == null)
			{
				expandableLayout.StyleId = "countryLayout";
			}
			itemRoot = this;
			countryLayout = expandableLayout;

			Resources = resources;
			((IDataTemplate)centreItemTemplate).LoadTemplate = new CentreTemplateLoader
			{
				parentValues = new object[] { centreItemTemplate, resources, this },
				root = this
			}.LoadDataTemplate;
			resources.Add("CentreItemTemplate", centreItemTemplate);
			((IDataTemplate)serviceItemTemplate).LoadTemplate = new ServiceTemplateLoader
			{
				parentValues = new object[] { serviceItemTemplate, resources, this },
				root = this
			}.LoadDataTemplate;
			resources.Add("ServiceItemTemplate", serviceItemTemplate);

			Padding = new Thickness(0, 0, 0, 1);
			AutomationId = "ServiceSettingsTemplate";
			BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"];
			ColumnSpacing = 0;
			RowSpacing = 0;
			RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			Grid.SetRow(expandableLayout, 0);
			expandableLayout.AutomationId = "CountryLayout";
			expandableLayout.BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"];
			expandableLayout.SetBinding(ExpandableLayout.IsExpandedProperty, "IsExpanded");

			countryGrid.BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"];
			countryGrid.ColumnSpacing = 0;
			countryGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });
			countryGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			countryGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });

			Grid.SetColumn(flagFrame, 0);
			flagFrame.Padding = new Thickness(0);
			flagFrame.AutomationId = "FlagFrame";
			flagFrame.BorderColor = (Color)Application.Current.Resources["BorderColor"];
			flagFrame.CornerRadius = 0f;
			flagFrame.HasShadow = false;
			flagFrame.HorizontalOptions = LayoutOptions.Center;
			flagFrame.IsClippedToBounds = true;
			flagFrame.VerticalOptions = LayoutOptions.CenterAndExpand;
			flagFrame.WidthRequest = 30;

			flagImage.Aspect = Aspect.AspectFill;
			flagImage.AutomationId = "FlagImage";
			flagImage.DownsampleToViewSize = true;
			flagImage.HeightRequest = 20;
			flagImage.SetBinding(CachedImage.SourceProperty, "FlagImageName");
			flagFrame.Content = flagImage;
			countryGrid.Children.Add(flagFrame);

			Grid.SetColumn(countryLabel, 1);
			countryLabel.Margin = new Thickness(0, 23);
			countryLabel.AutomationId = "CountryLabel";
			countryLabel.Style = (Style)Application.Current.Resources["HeaderLabel"];
			countryLabel.SetBinding(Label.TextProperty, "Name");
			countryLabel.VerticalOptions = LayoutOptions.Center;
			countryGrid.Children.Add(countryLabel);

			Grid.SetColumn(chevronImage, 2);
			chevronImage.Margin = new Thickness(15, 0);
			chevronImage.AutomationId = "CountryChevronRightImage";
			chevronImage.HorizontalOptions = LayoutOptions.End;
			chevronImage.Rotation = 90;
			chevronImage.VerticalOptions = LayoutOptions.Center;
			chevronImage.Source = new FontImageSource
			{
				FontFamily = (string)Application.Current.Resources["PantheonIcons"],
				Glyph = "\ue978",
				Size = 12,
				Color = (Color)Application.Current.Resources["PrimaryColor"]
			};
			var expandedTrigger = new DataTrigger(typeof(Image))
			{
				Binding = new Binding("IsExpanded", source: expandableLayout),
				Value = "True"
			};
			expandedTrigger.Setters.Add(new Setter { Property = VisualElement.RotationProperty, Value = -90d });
			chevronImage.Triggers.Add(expandedTrigger);
			countryGrid.Children.Add(chevronImage);

			expandableLayout.ExpandableParentView = countryGrid;

			BindableLayout.SetItemTemplate(centresLayout, centreItemTemplate);
			centresLayout.SetBinding(BindableLayout.ItemsSourceProperty, "ConfigurableServiceCentres");
			centresLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpanded", source: expandableLayout));
			centresLayout.Spacing = 0;
			expandableLayout.ExpandableChildView = centresLayout;
			Children.Add(expandableLayout);

			Grid.SetRow(separator, 1);
			Children.Add(separator);
		}

		/// <summary>Loaders of the centre and service item templates: each call builds one item.</summary>
		private sealed class CentreTemplateLoader
		{
			internal object[] parentValues;
			internal ServiceSettingsItemTemplate root;

			/// <summary>
			/// Each call builds a fresh CentreTemplate item.
			/// </summary>
			internal object LoadDataTemplate() => new CentreTemplate().LoadDataTemplate();
		}

		private sealed class ServiceTemplateLoader
		{
			internal object[] parentValues;
			internal ServiceSettingsItemTemplate root;

			/// <summary>
			/// Delegates to the owning item, so root must be set before the template loads.
			/// </summary>
			internal object LoadDataTemplate() => root.LoadDataTemplate();
		}
	}
}
