/*
 * Builds the template for each fiscal-status entry on the company details page. Each item gets a
 * text field bound to the item's validatable value and key, and an info icon whose tooltip text
 * comes from the item. A trigger shows the top border only for an invalid, edited value. Text
 * changes go to the page view model's command.
 */
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms;


namespace GalroNex.Pantheon.Accounts
{
    using Application = Xamarin.Forms.Application;

	public sealed partial class EditCompanyDetailsPage : BaseContentPage<EditCompanyDetailsPageViewModel>
	{
		#nullable disable
		private DataTemplate CreateFiscalStatusExtendedDataTemplate()
		{
			// The factory runs once per item, so each item gets its own field, icon, behavior and
			// trigger.
			return new DataTemplate(() =>
			{
				TextField textField = new TextField();
				textField.SetValue(VisualElement.AutomationIdProperty, "FiscalStatusExtendedDataTextField");
				textField.SetBinding(BaseTextField.ErrorsProperty, "ValidatableValue.Errors");
				textField.SetBinding(BaseTextField.IsDirtyProperty, "ValidatableValue.IsDirty");
				textField.SetValue(BaseTextField.IsTopBorderVisibleProperty, false);
				textField.SetBinding(BaseTextField.IsValidProperty, "ValidatableValue.IsValid");
				textField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
				textField.SetBinding(BaseTextField.PlaceholderProperty, "Key");
				textField.SetBinding(BaseTextField.TextProperty, "ValidatableValue.Value");
				// The item's binding context lacks this command, so the binding searches up for
				// the nearest ancestor whose context is the page view model.
				textField.SetBinding(BaseTextField.TextChangedCommandProperty, new Binding(
					"FiscalStatusDataChangedCommand",
					source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(EditCompanyDetailsPageViewModel))));

				Image image = new Image();
				// Page resources win over application resources; if neither holds the key, the
				// icon has no source.
				if (Resources.TryGetValue("InfoIcon", out object infoIcon) || Application.Current.Resources.TryGetValue("InfoIcon", out infoIcon))
				{
					image.Source = (ImageSource)infoIcon;
				}

				TooltipBehavior tooltipBehavior = new TooltipBehavior();
				tooltipBehavior.SetBinding(TooltipBehavior.TextProperty, "TooltipKey");
				tooltipBehavior.TooltipAware = this.FindByName<ITooltipAware>("root");
				image.Behaviors.Add(tooltipBehavior);
				textField.SetValue(BaseTextField.TrailingContentProperty, image);

				// Both conditions must hold, so an invalid but untouched field keeps the border
				// hidden.
				MultiTrigger multiTrigger = new MultiTrigger(typeof(TextField));
				multiTrigger.Conditions.Add(new PropertyCondition
				{
					Property = BaseTextField.IsValidProperty,
					Value = false
				});
				multiTrigger.Conditions.Add(new PropertyCondition
				{
					Property = BaseTextField.IsDirtyProperty,
					Value = true
				});
				multiTrigger.Setters.Add(new Setter
				{
					Property = BaseTextField.IsTopBorderVisibleProperty,
					Value = true
				});
				textField.Triggers.Add(multiTrigger);

				return textField;
			});
		}
		#nullable restore
	}
}
