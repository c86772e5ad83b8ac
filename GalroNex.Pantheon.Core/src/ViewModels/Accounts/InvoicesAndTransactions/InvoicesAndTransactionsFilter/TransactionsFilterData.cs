/*
 * Builds the option lists behind the transactions filter. Locations come from one transaction's
 * centre summaries. Types and payment statuses are gathered from the centre summaries of many
 * items and kept once each, with translated titles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Transactions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions.InvoicesAndTransactionsFilter
{
    public static class TransactionsFilterData
    {
        /// <summary>
        /// Each summary gives one option with its centre name and first centre number, or the
        /// default value when that list is empty. Options are not deduplicated, so a repeated
        /// centre appears twice.
        /// </summary>
        public static List<TransactionsFilterOption> GetFilterLocations(Transaction transaction)
        {
            var filterOptions = transaction.TransactionSummaries
                .Select(ts => new TransactionsFilterOption
                {
                    Title = ts.CentreName,
                    Value = ts.CentreNumbers.FirstOrDefault()
                })
                .ToList();
            
            return filterOptions;
        }

        public static List<TransactionsFilterOption> GetFilterTypes(IEnumerable<TransactionSummaryItemModel> transactions)
        {
            var filterOptions = new List<TransactionsFilterOption>();
            // Items whose CentreTransactionSummaries is null or empty add nothing.
            foreach (var ts in transactions.Where(x => !x.CentreTransactionSummaries.IsNullOrEmpty()))
            {
                // Enum.Parse accepts a member name or a number string. An id that matches neither
                // throws and ends the whole call.
                foreach (TransactionTypes t in ts.CentreTransactionSummaries.Select(x => Enum.Parse<TransactionTypes>(x.TransactionTypeId)))
                {
                    // The linear search keeps only the first occurrence, in order of first
                    // appearance. For example, types A, B, A give two options, A then B.
                    if (filterOptions.Find(x => x.TransactionType == t) is null)
                    {
                        filterOptions.Add(new TransactionsFilterOption
                        {
                            Title = Translator.Instance[t.GetDescription()],
                            Value = Enum.GetName(typeof(TransactionTypes), t),
                            TransactionType = t
                        });
                    }
                }
            }

            return filterOptions;
        }

        public static List<TransactionsFilterOption> GetFilterStatuses(IEnumerable<TransactionSummaryItemModel> transactions)
        {
            var filterOptions = new List<TransactionsFilterOption>();
            foreach (var ts in transactions.Where(x => !x.CentreTransactionSummaries.IsNullOrEmpty()))
            {
                foreach (var status in ts.CentreTransactionSummaries.Select(x => x.PaymentStatus))
                {
                    // Statuses are deduplicated the same way as types.
                    if (filterOptions.Find(x => x.InvoicePaymentStatus == status) is null)
                    {
                        filterOptions.Add(new TransactionsFilterOption()
                        {
                            Title = Translator.Instance[status.GetDescription()],
                            Value = status,
                            InvoicePaymentStatus = status,
                        });
                    }
                }
            }

            return filterOptions;
        }
    }
}
