/*
 * Builds the view for one account row of the manage-accounts page. Account fields bind to the
 * row's own data context, while selection, switch and unlink commands bind to the page view model,
 * found by walking up ancestor binding contexts. Converters are resolved from the item, then
 * parentValues, then application resources.
 */
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Accounts.ItemTemplates;
using GalroNex.Pantheon.Core.ViewModels.Accounts;

namespace GalroNex.Pantheon.Accounts {
	using Application = Xamarin.Forms.Application;

	public sealed partial class ManageAccountsPage : BaseContentPage<ManageAccountsPageViewModel> {
		private sealed partial class AccountItemTemplateLoader {
			/// <summary>
			/// Searched in array order by FindConverter; the first element holding the key wins,
			/// and non-VisualElement or null entries are skipped.
			/// </summary>
			internal object[] parentValues;

			internal object LoadDataTemplate() {
				var item = new ManageAccountItemTemplate();

				item.SetBinding(ManageAccountItemTemplate.NameProperty, new Binding("Name"));
				item.SetBinding(ManageAccountItemTemplate.AccountNoProperty, new Binding("PrimaryFinancialAccount.Id"));
				item.AutomationId = "AccountItem";
				// The row's context is the account, so commands come from the nearest ancestor
				// whose BindingContext is a ManageAccountsPageViewModel.
				item.SetBinding(ManageAccountItemTemplate.CommandProperty, new Binding("ItemSelectedCommand", source: PageViewModelSource()));
				// Set once rather than bound, so every row starts with this flag true.
				item.SetValue(ManageAccountItemTemplate.IsMissingInformationVisibleProperty, true);
				item.SetBinding(ManageAccountItemTemplate.IsSwitchButtonVisibleProperty, new Binding("IsCurrentAccount", converter: FindConverter(item, "InverseBoolConverter")));
				item.SetBinding(ManageAccountItemTemplate.LocationProperty, new Binding("PrimaryFinancialAccount.CentreName"));
				item.SetBinding(ManageAccountItemTemplate.PrimaryContactProperty, new Binding("PrimaryFinancialAccount.PrimaryContact"));
				item.SetBinding(ManageAccountItemTemplate.SwitchCommandProperty, new Binding("SwitchAccountCommand", source: PageViewModelSource()));
				item.SetBinding(ManageAccountItemTemplate.UnlinkCommandProperty, new Binding("UnlinkAccountCommand", source: PageViewModelSource()));
				item.SetBinding(ManageAccountItemTemplate.TypeProperty, new Binding("PrimaryFinancialAccount.CustomerType"));

				return item;
			}

			private static RelativeBindingSource PageViewModelSource() {
				return new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ManageAccountsPageViewModel));
			}

			/// <summary>
			/// Lookup order is item, parents, application; a found value that isn't an
			/// IValueConverter makes the cast throw.
			/// </summary>
			private IValueConverter FindConverter(VisualElement item, string key) {
				if (item.Resources != null && item.Resources.TryGetValue(key, out var ownValue))
					return (IValueConverter)ownValue;

				if (parentValues != null) {
					foreach (var parent in parentValues) {
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
							return (IValueConverter)value;
					}
				}

				return (IValueConverter)Application.Current.Resources[key];
			}
		}
	}
}
