/*
 * Builds the option lists for the transactions filter. Locations come from a transaction's
 * summaries, while types and payment statuses come from the centre summaries of each summary item.
 * Each call returns a new list. The type and status methods skip items whose
 * CentreTransactionSummaries are null or empty, and they add an option only the first time a value
 * appears, so options keep first-seen order. Their titles come from Translator, keyed by the
 * enum's description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Core.Extensions.Extensions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactionsFilter
{
    public static class TransactionsFilterData
    {
        public static List<TransactionsFilterOption> GetFilterLocations(Transaction transaction)
		{
			// Locations are not deduplicated: each summary gives one option, and Value is the
			// default when CentreNumbers is empty.
			List<TransactionsFilterOption> list = transaction.TransactionSummaries.Select((TransactionSummary b) => new TransactionsFilterOption
			{
				Title = b.CentreName,
				Value = b.CentreNumbers.FirstOrDefault()
			}).ToList();
			return list;
		}

		public static List<TransactionsFilterOption> GetFilterTypes(IEnumerable<TransactionSummaryItemModel> transactions)
		{
			List<TransactionsFilterOption> list = new List<TransactionsFilterOption>();
			foreach (TransactionSummaryItemModel transactionSummaryItemModel in transactions.Where((TransactionSummaryItemModel b) => !b.CentreTransactionSummaries.IsNullOrEmpty()))
			{
				// Enum.Parse throws when TransactionTypeId names no TransactionTypes member, and
				// that ends the whole call with no list returned.
				foreach (TransactionTypes transactionTypes in from x in transactionSummaryItemModel.CentreTransactionSummaries
				select Enum.Parse<TransactionTypes>(x.TransactionTypeId))
				{
					// A linear search keeps each type once: ids A, B, A give two options, A then
					// B.
					if (list.FirstOrDefault((TransactionsFilterOption b) => b.TransactionType == transactionTypes) == null)
					{
						// For a type, Value holds the enum member's name as a string. Status
						// options store the enum value itself.
						list.Add(new TransactionsFilterOption
						{
							Title = Translator.Instance[transactionTypes.GetDescription()],
							Value = Enum.GetName(typeof(TransactionTypes), transactionTypes),
							TransactionType = transactionTypes
						});
					}
				}
			}
			return list;
		}

		public static List<TransactionsFilterOption> GetFilterStatuses(IEnumerable<TransactionSummaryItemModel> transactions)
		{
			List<TransactionsFilterOption> list = new List<TransactionsFilterOption>();
			foreach (TransactionSummaryItemModel transactionSummaryItemModel in transactions.Where((TransactionSummaryItemModel b) => !b.CentreTransactionSummaries.IsNullOrEmpty()))
			{
				foreach (InvoicePaymentStatus paymentStatus in from a in transactionSummaryItemModel.CentreTransactionSummaries
				select a.PaymentStatus)
				{
					// Statuses are deduplicated the same way as types, comparing the
					// InvoicePaymentStatus values.
					if (list.FirstOrDefault((TransactionsFilterOption b) => b.InvoicePaymentStatus == paymentStatus) == null)
					{
						list.Add(new TransactionsFilterOption
						{
							Title = Translator.Instance[paymentStatus.GetDescription()],
							Value = paymentStatus,
							InvoicePaymentStatus = paymentStatus
						});
					}
				}
			}
			return list;
		}
    }
}
