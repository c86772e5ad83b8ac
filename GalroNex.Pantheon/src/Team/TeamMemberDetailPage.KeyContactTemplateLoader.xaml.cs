/*
 * Builds, in code, the view for a key-contact item: a headless stack layout holding two
 * tail-truncated labels, the first bound to PlaceholderTranslationKey through a converter and the
 * second bound to Label. Styles and the converter are found by key, first on the new elements,
 * then in parentValues, then in application resources.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Team {
    using Application = Xamarin.Forms.Application;

	public sealed partial class TeamMemberDetailPage : GalroNex.Pantheon.Common.Pages.BaseContentPage<GalroNex.Pantheon.Core.ViewModels.Team.TeamMemberDetailViewModel> {
		private sealed partial class KeyContactTemplateLoader {
			internal object LoadDataTemplate() {
				var stackLayout = new StackLayout {
					Spacing = 2.0
				};
				// Marks the stack layout as headless, so it arranges its children without
				// producing a native view of its own.
				CompressedLayout.SetIsHeadless(stackLayout, true);

				var placeholderLabel = new Label {
					LineBreakMode = LineBreakMode.TailTruncation
				};
				placeholderLabel.Style = (Style)FindResource("PickerLabel", placeholderLabel, stackLayout);
				// The placeholder text is PlaceholderTranslationKey passed through the converter
				// stored under the TranslationConverter key.
				placeholderLabel.SetBinding(Label.TextProperty, new Binding("PlaceholderTranslationKey", converter: (IValueConverter)FindResource("TranslationConverter", placeholderLabel, stackLayout)));
				stackLayout.Children.Add(placeholderLabel);

				var selectedLabel = new Label {
					LineBreakMode = LineBreakMode.TailTruncation
				};
				selectedLabel.Style = (Style)FindResource("PickerSelectedLabel", selectedLabel, stackLayout);
				selectedLabel.SetBinding(Label.TextProperty, new Binding("Label"));
				stackLayout.Children.Add(selectedLabel);

				return stackLayout;
			}

			/// <summary>
			/// The first match wins, so a key on an earlier element shadows the same key further
			/// along the lookup order. A key that is found nowhere throws KeyNotFoundException.
			/// </summary>
			private object FindResource(string key, params object[] elements) {
				foreach (var element in elements) {
					if (TryGetResource(element, key, out var value))
						return value;
				}
				if (parentValues != null) {
					foreach (var parent in parentValues) {
						if (TryGetResource(parent, key, out var value))
							return value;
					}
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
					return applicationValue;
				throw new KeyNotFoundException($"StaticResource not found for key {key}");
			}

			/// <summary>
			/// Only VisualElement and Application resources are searched. Any other object, or a
			/// null dictionary, yields false with value left null.
			/// </summary>
			private static bool TryGetResource(object element, string key, out object value) {
				value = null;
				if (element is VisualElement visualElement && visualElement.Resources != null)
					return visualElement.Resources.TryGetValue(key, out value);
				if (element is Application application && application.Resources != null)
					return application.Resources.TryGetValue(key, out value);
				return false;
			}
		}
	}
}
