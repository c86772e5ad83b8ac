// FieldTemplate: row template of ReviewDirectDebitPage's Fields list: a direct debit field's title and the value entered.
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
	public sealed partial class ReviewDirectDebitPage
	{
		private sealed class FieldTemplate
		{
			internal BaseContentPage<ReviewDirectDebitPageViewModel> root;

			internal object LoadDataTemplate()
			{
				var titleLabel = new Label { Margin = new Thickness(16d, 8d, 16d, 0d) };
				titleLabel.SetBinding(Label.TextProperty, new Binding("Placeholder"));
				titleLabel.SetBinding(Element.AutomationIdProperty, new Binding("Name"));

				var valueLabel = new Label { Margin = new Thickness(16d, 0d, 16d, 8d) };
				valueLabel.SetBinding(Label.TextProperty, new Binding("Value"));

				return new StackLayout { Spacing = 0d, Children = { titleLabel, valueLabel } };
			}
		}
	}
}
