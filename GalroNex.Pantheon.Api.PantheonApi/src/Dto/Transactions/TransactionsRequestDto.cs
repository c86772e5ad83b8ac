/*
 * Paged query for listing transactions. It filters by an optional date range, search text,
 * transaction types, centre numbers and payment statuses, and Refit sends it as URL query
 * parameters.
 */
using System;
using System.Collections.Generic;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;

public sealed class TransactionsRequestDto : PagedRequestDto
{
		/// <summary>
		/// Date used for From filter
		/// </summary>
		public DateTime? FromDate { get; set; }

		/// <summary>
		/// Date used for To filter
		/// </summary>
		public DateTime? ToDate { get; set; }

		public string SearchText { get; set; }

		/// <summary>
		/// With CollectionFormat.Multi, Refit repeats the parameter once per element instead of
		/// joining the values into one string.
		/// </summary>
		[Query(CollectionFormat.Multi)]
		public IEnumerable<string> TransactionTypes { get; set; }

		[Query(CollectionFormat.Multi)]
		public IEnumerable<int> CentreNumbers { get; set; }

		[Query(CollectionFormat.Multi)]
		public IEnumerable<InvoicePaymentStatusDto> PaymentStatuses { get; set; }
}
