/*
 * Builds the multiline text field used as a data template on the direct debit page, binding its
 * automation id, errors, dirty and valid state, enabled state and text to properties of the
 * templated item. Converters are looked up by key, first in the parents held in parentValues and
 * then in the application's resources. A trigger shows the bottom border only while the item is
 * both invalid and dirty.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
	using Application = Xamarin.Forms.Application;

	public sealed partial class DirectDebitPage : BaseContentPage<DirectDebitPageViewModel>
	{
		private sealed partial class InputTemplateLoader
		{
			/// <summary>
			/// Parents searched in array order for static resources; when null, lookup goes
			/// straight to the application's resources.
			/// </summary>
			internal object[] parentValues;

			/// <summary>
			/// Creates a new field and trigger on every call, so each templated item gets its own
			/// instance.
			/// </summary>
			internal object LoadDataTemplate()
			{
				MultilinePlaceholderTextField multilinePlaceholderTextField = new MultilinePlaceholderTextField();
				multilinePlaceholderTextField.SetBinding(Element.AutomationIdProperty, "Name");
				multilinePlaceholderTextField.SetBinding(BaseTextField.ErrorsProperty, "Errors");
				multilinePlaceholderTextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
				multilinePlaceholderTextField.SetBinding(BaseTextField.IsDirtyProperty, "IsDirty");
				// The field is disabled while the item is prepopulated, because the converter
				// inverts IsPrepopulated.
				multilinePlaceholderTextField.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsPrepopulated", converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));
				multilinePlaceholderTextField.SetValue(BaseTextField.IsTopBorderVisibleProperty, true);
				multilinePlaceholderTextField.SetBinding(BaseTextField.IsValidProperty, "IsValid");
				multilinePlaceholderTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
				multilinePlaceholderTextField.SetValue(MultilinePlaceholderTextField.MaxLengthProperty, 100);
				// The "." path passes the whole item to the converter rather than a single
				// property.
				multilinePlaceholderTextField.SetBinding(BaseTextField.PlaceholderProperty, new Binding(".", converter: (IValueConverter)FindStaticResource("TextFieldRequiredStringConverter")));
				multilinePlaceholderTextField.SetBinding(BaseTextField.TextProperty, "Value");

				// Overrides the hidden bottom border set above; when either condition stops
				// holding, the border is hidden again.
				MultiTrigger multiTrigger = new MultiTrigger(typeof(MultilinePlaceholderTextField));
				multiTrigger.Conditions.Add(new PropertyCondition { Property = BaseTextField.IsValidProperty, Value = false });
				multiTrigger.Conditions.Add(new PropertyCondition { Property = BaseTextField.IsDirtyProperty, Value = true });
				multiTrigger.Setters.Add(new Setter { Property = BaseTextField.IsBottomBorderVisibleProperty, Value = true });
				multilinePlaceholderTextField.Triggers.Add(multiTrigger);
				return multilinePlaceholderTextField;
			}

			/// <summary>
			/// The first match wins, so a key defined in several parents resolves to the earliest
			/// one.
			/// </summary>
			private object FindStaticResource(string key)
			{
				if (parentValues != null)
				{
					foreach (object parent in parentValues)
					{
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object elementValue))
						{
							return elementValue;
						}
						if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out object dictionaryValue))
						{
							return dictionaryValue;
						}
					}
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
				{
					return applicationValue;
				}
				// Reached when neither the parents nor the application define the key, including
				// when both parentValues and Application.Current are null.
				throw new KeyNotFoundException("StaticResource not found for key " + key);
			}
		}
	}
}
