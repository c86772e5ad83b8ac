/*
 * Builds the row template for the page's transaction details list. Each row is a
 * TransactionDetailsItemTemplate whose display state comes from its own item, while every action
 * command is taken from the BindingContext of the element named root. The commands therefore live
 * in one place and are shared by all rows, and each row reads only its own data.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Common;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Accounts.ItemTemplates;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.InvoicesAndTransactions
{
	public sealed partial class InvoicesAndTransactionsDetailsPage : BaseContentPage<InvoicesAndTransactionsDetailsPageViewModel>
	{	
		private DataTemplate CreateTransactionDetailsItemTemplate()
		{
			// The factory lambda runs once per row the list creates, so each row gets its own
			// template instance and its own set of bindings.
			return new DataTemplate(() =>
			{
				var template = new TransactionDetailsItemTemplate();
				// Plain string paths resolve against the row's item. For example, "CentreName"
				// reads that item's CentreName property.
				template.SetBinding(TransactionDetailsItemTemplate.TitleProperty, "CentreName");
				template.AutomationId = "TransactionDetailsComponent";
				template.SetBinding(TransactionDetailsItemTemplate.CentreTransactionsProperty, "CentreTransactions");
				// Setting source to root makes the path "BindingContext.X" go through root's
				// BindingContext rather than the row's item. The item has no such command, and
				// this binding is how the row reaches it.
				template.SetBinding(TransactionDetailsItemTemplate.DownloadExcelStatementDocumentsCommandProperty, new Binding("BindingContext.DownloadExcelStatementDocumentsCommand", source: root));
				template.SetBinding(TransactionDetailsItemTemplate.DownloadInvoiceCommandProperty, new Binding("BindingContext.DownloadInvoiceCommand", source: root));
				template.SetBinding(TransactionDetailsItemTemplate.DownloadPdfStatementDocumentsCommandProperty, new Binding("BindingContext.DownloadPdfStatementDocumentsCommand", source: root));
				template.SetBinding(TransactionDetailsItemTemplate.DownloadTaxDetailsCommandProperty, new Binding("BindingContext.DownloadTaxDetailsCommand", source: root));
				template.SetBinding(TransactionDetailsItemTemplate.ExpandCommandProperty, new Binding("BindingContext.ExpandDetailsCommand", source: root));
				template.SetBinding(TransactionDetailsItemTemplate.HasCentreTransactionsProperty, "HasCentreTransactions");
				// Leaving input enabled lets taps reach the template so its bound commands can
				// fire.
				template.InputTransparent = false;
				// This nested path means the checkbox shows or hides according to the IsPayable
				// flag on the item's TransactionSummary.
				template.SetBinding(TransactionDetailsItemTemplate.IsCheckBoxVisibleProperty, "TransactionSummary.IsPayable");
				template.SetBinding(TransactionDetailsItemTemplate.IsExpandedProperty, "IsExpanded");
				template.SetBinding(TransactionDetailsItemTemplate.IsFormatedPriceVisibleProperty, "IsFormatedPriceVisible");
				template.SetBinding(TransactionDetailsItemTemplate.IsLoadingProperty, "IsLoading");
				template.SetBinding(TransactionDetailsItemTemplate.IsMoreButtonVisibleProperty, "IsMoreButtonVisible");
				template.SetBinding(TransactionDetailsItemTemplate.IsOpsCentreProperty, "TransactionSummary.IsOpsCentre");
				template.SetBinding(TransactionDetailsItemTemplate.IsSelectedProperty, "IsSelected");
				template.SetBinding(TransactionDetailsItemTemplate.IsSoaEnabledProperty, "IsSoaEnabled");
				template.SetBinding(TransactionDetailsItemTemplate.LoadMoreCommandProperty, new Binding("BindingContext.LoadMoreTransactionsCommand", source: root));
				template.SetBinding(TransactionDetailsItemTemplate.PriceProperty, "FormatedPrice");
				template.SetBinding(TransactionDetailsItemTemplate.SelectCenterCommandProperty, new Binding("BindingContext.SelectCenterCommand", source: root));
				template.SetBinding(TransactionDetailsItemTemplate.SelectCenterTransactionCommandProperty, new Binding("BindingContext.SelectCenterTransactionCommand", source: root));
				return template;
			});
		}
	}
}
