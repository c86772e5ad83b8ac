/*
 * Summary data for a group of centres: their numbers and a single name, prices, an optional date,
 * and flags for ops centre, Psp and payability.
 */
using System;
using System.Collections.Generic;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;

public sealed class TransactionSummaryDto
{
    public IEnumerable<int> CentreNumbers { get; set; }

    public string CentreName { get; set; }

    public bool IsOpsCentre { get; set; }

    /// <summary>
    /// Despite its name, this holds a nullable date rather than an amount.
    /// </summary>
    public DateTime? OverrideOpenBalance { get; set; }

    public IEnumerable<BasePriceDto> Prices { get; set; }

    public bool IsPspEnabled { get; set; }

    public bool IsPayable { get; set; }
}
