/*
 * Builds in code a data template for a collapsible group: a header grid with a bound title, an
 * arrow and a separator, over a stack of nested items, all held in an ExpandableLayout that starts
 * expanded. The arrow's rotation, the separator's visibility and the content's visibility all bind
 * to that layout's IsExpanded, so toggling it updates all three together. Resources are looked up
 * on this view first, then on the application.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers;

namespace GalroNex.Pantheon.Accounts.InvoicePreferences
{
    using Application = Xamarin.Forms.Application;

	public sealed partial class LocationSpecificPreferencesView : Grid
	{
		private DataTemplate CreateExpandableGroupTemplate()
		{
			// The factory runs for each item, so every group gets its own controls, and the
			// bindings on Header and NestedGroupedItems resolve against that item.
			return new DataTemplate(() =>
			{
				var expandableLayout = new ExpandableLayout { StyleId = "expandableLayout" };
				expandableLayout.SetValue(ExpandableLayout.IsExpandedProperty, true);

				// The two one-unit rows frame the star row that holds the label and arrow; the
				// bottom one holds the separator.
				var headerGrid = new Grid
				{
					BackgroundColor = (Color)FindResourceValue("LightBackgroundColor"),
					RowSpacing = 0,
					RowDefinitions =
					{
						new RowDefinition { Height = 1 },
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = 1 }
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = GridLength.Star },
						new ColumnDefinition { Width = 11 },
						new ColumnDefinition { Width = 15 }
					}
				};

				var headerLabel = new Label
				{
					Margin = new Thickness(16, 18, 16, 26),
					AutomationId = "HeaderLabel",
					HorizontalTextAlignment = (TextAlignment)((IMarkupExtension)new FlowDirectionExtension { Key = FlowDirectionType.StartTextAlignment }).ProvideValue(null),
					Style = (Style)FindResourceValue("BodyTextGray")
				};
				Grid.SetRow(headerLabel, 1);
				headerLabel.SetBinding(Label.TextProperty, "Header");
				headerGrid.Children.Add(headerLabel);

				var arrowImage = new Image
				{
					Rotation = 90,
					Source = new FontImageSource
					{
						FontFamily = (string)FindResourceValue("PantheonIcons"),
						Glyph = "\uE978",
						Size = 24,
						Color = (Color)FindResourceValue("PrimaryColor")
					}
				};
				Grid.SetRow(arrowImage, 1);
				Grid.SetColumn(arrowImage, 1);
				// The arrow sits at 90 degrees while collapsed and turns to -90 while IsExpanded
				// is true; when the trigger stops matching, the base value of 90 returns.
				var expandedTrigger = new DataTrigger(typeof(Image))
				{
					Binding = new Binding("IsExpanded", source: expandableLayout),
					Value = true
				};
				expandedTrigger.Setters.Add(new Setter { Property = VisualElement.RotationProperty, Value = -90d });
				arrowImage.Triggers.Add(expandedTrigger);
				headerGrid.Children.Add(arrowImage);

				var separator = new HorizontalSeparator { Margin = new Thickness(16, 0) };
				Grid.SetRow(separator, 2);
				Grid.SetColumn(separator, 0);
				// Spanning all three columns lets the separator run under both the label and the
				// arrow.
				Grid.SetColumnSpan(separator, 3);
				separator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpanded", source: expandableLayout));
				headerGrid.Children.Add(separator);

				expandableLayout.ExpandableParentView = headerGrid;

				var contentLayout = new StackLayout
				{
					BackgroundColor = (Color)FindResourceValue("LightBackgroundColor")
				};
				contentLayout.SetValue(BindableLayout.ItemTemplateProperty, FindResourceValue("NestedContentTemplate"));
				contentLayout.SetBinding(BindableLayout.ItemsSourceProperty, "NestedGroupedItems");
				contentLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpanded", source: expandableLayout));
				contentLayout.Spacing = 0;

				expandableLayout.ExpandableChildView = contentLayout;
				return expandableLayout;
			});
		}

		/// <summary>
		/// Callers cast the result directly, so each key they pass must exist in one of the two
		/// dictionaries.
		/// </summary>
		private object FindResourceValue(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			// Stays null if there is no current application, it has no resources, or the key is
			// absent.
			object appValue = null;
			Application.Current?.Resources?.TryGetValue(key, out appValue);
			return appValue;
		}
	}
}
