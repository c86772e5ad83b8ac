/*
 * Builds in code one row of the feature list: a grid with a 16-unit icon column and a label
 * filling the rest. The icon glyph binds to IconCode and the label text to Description. Fonts,
 * colors and styles are looked up on the given elements first, then parentValues, then application
 * resources. The label's AutomationId joins the Content.Name of the element named expandableLayout
 * with the row's Description.
 */
namespace GalroNex.Pantheon.Search.Membership
{
	using System.Linq;
	using Xamarin.Forms;
	using Xamarin.Forms.Internals;

	using BaseContentPage =
		GalroNex.Pantheon.Common.Pages
		.BaseContentPage<GalroNex.Pantheon.Core.ViewModels.Search.Membership.SelectMembershipPlanPageViewModel>;

	public partial class SelectMembershipPlanPage
	:
	BaseContentPage
	{
		private sealed partial class PlanTemplateLoader
		{
			internal sealed partial class FeatureRowTemplateLoader
			{
				internal object LoadDataTemplate()
				{
					var grid = new Grid();
					// The grid gets its own name scope, so FindByName can search it along with the
					// label and parentValues.
					var nameScope = new NameScope();
					NameScope.SetNameScope(grid, nameScope);
					((BindableObject) grid).SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("16,*"));
					((BindableObject) grid).SetValue(Grid.ColumnSpacingProperty, 16.0);

					var image = new Image();
					((BindableObject) image).SetValue(Grid.ColumnProperty, 0);

					var fontImageSource = new FontImageSource();
					// The nearest elements go first, so a resource they define takes precedence
					// over one from further out.
					fontImageSource.FontFamily = (string) FindResource("PantheonIcons", fontImageSource, image, grid);
					fontImageSource.SetBinding(FontImageSource.GlyphProperty, new Binding("IconCode"));
					fontImageSource.Size = 16;
					fontImageSource.Color = (Color) FindResource("DarkTextColor", fontImageSource, image, grid);
					((BindableObject) image).SetValue(Image.SourceProperty, fontImageSource);
					grid.Children.Add(image);

					var label = new Label();
					((BindableObject) label).SetValue(Grid.ColumnProperty, 1);
					((BindableObject) label).SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
					((BindableObject) label).SetValue(Label.LineHeightProperty, 1.2);
					label.Style = (Style) FindResource("BodyGrayLabel", label, grid);
					label.SetBinding(Label.TextProperty, new Binding("Description"));

					var automationIdBinding = new MultiBinding
					{
						StringFormat = "{0}_{1}_Feature_Label"
					};
					// Example: Name "Gold" and Description "Free shipping" give AutomationId
					// "Gold_Free shipping_Feature_Label".
					automationIdBinding.Bindings.Add(new Binding("BindingContext.Content.Name", source: FindByName("expandableLayout", label, grid)));
					automationIdBinding.Bindings.Add(new Binding("Description"));
					label.SetBinding(Element.AutomationIdProperty, automationIdBinding);
					grid.Children.Add(label);

					return grid;
				}

				private object FindResource(string key, params object[] elements)
				{
					// Only visual elements have resources to check, and the first element holding
					// the key wins.
					foreach (var element in elements.Concat(parentValues))
					{
						if (element is VisualElement visualElement && visualElement.Resources.TryGetValue(key, out var value))
						{
							return value;
						}
					}

					// Application resources are the fallback when no element or parentValues entry
					// defines the key.
					return Application.Current.Resources[key];
				}

				private object FindByName(string name, params object[] elements)
				{
					foreach (var element in elements.Concat(parentValues))
					{
						// Only elements with an attached name scope are searched, and the first
						// non-null match is returned.
						if (element is BindableObject bindable && NameScope.GetNameScope(bindable) is INameScope scope)
						{
							var found = scope.FindByName(name);
							if (found != null)
							{
								return found;
							}
						}
					}

					// Returns null when no scope knows the name.
					return null;
				}
			}
		}
	}
}
