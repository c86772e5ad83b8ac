/*
 * Builds, in code, the visual for one ExtendedData item: a grid with its Key as a title and its
 * Value beside it. LoadDataTemplate creates the controls and bindings, which resolve against each
 * item's Key and Value. It calls FindResource for the converter and text styles, which checks the
 * elements in parentValues before the application's resources.
 */
using Xamarin.Forms;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Search.Membership
{
    using Application = Xamarin.Forms.Application;

	public partial class ReviewCompanyDetailsPage : BaseContentPage<ReviewCompanyDetailsPageViewModel>
	{
		private sealed partial class ExtendedDataTemplateLoader
		{
			internal object LoadDataTemplate()
			{
				var grid = new Grid
				{
					Margin = new Thickness(0.0, 16.0, 0.0, 0.0)
				};
				// Automation ids come from Key, so a Key of Region gives
				// ExtendedStackLayout_Region here and ExtendedDataTitle_Region and
				// ExtendedData_Region on the labels.
				grid.SetBinding(Element.AutomationIdProperty, new Binding(nameof(ExtendedData.Key), stringFormat: "ExtendedStackLayout_{0}"));
				grid.ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Auto }
				};
				grid.ColumnSpacing = 4.0;
				// Hides the row when Value is null or empty; the fallback applies when the binding
				// can't resolve Value.
				grid.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ExtendedData.Value), converter: (IValueConverter)FindResource("NotNullOrEmptyConverter"))
				{
					FallbackValue = "False"
				});

				var titleLabel = new Label();
				titleLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(ExtendedData.Key), stringFormat: "ExtendedDataTitle_{0}"));
				titleLabel.Style = (Style)FindResource("BodyTextBlack");
				// The title shows the key with a colon, so Region becomes Region:.
				titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(ExtendedData.Key), stringFormat: "{0}:"));
				grid.Children.Add(titleLabel);

				var valueLabel = new Label();
				Grid.SetColumn(valueLabel, 1);
				valueLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(ExtendedData.Key), stringFormat: "ExtendedData_{0}"));
				valueLabel.Style = (Style)FindResource("BodyTextBlack");
				valueLabel.SetBinding(Label.TextProperty, new Binding(nameof(ExtendedData.Value)));
				valueLabel.VerticalOptions = LayoutOptions.End;
				grid.Children.Add(valueLabel);

				return grid;
			}

			/// <summary>
			/// Returns the first match from any VisualElement in parentValues, in their order, then
			/// from the application's resources; with no match it returns null, so the callers'
			/// casts yield a null style or converter.
			/// </summary>
			private object FindResource(string key)
			{
				if (parentValues != null)
				{
					foreach (object parent in parentValues)
					{
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
						{
							return value;
						}
					}
				}

				object applicationValue = null;
				Application.Current?.Resources?.TryGetValue(key, out applicationValue);
				return applicationValue;
			}
		}
	}
}
