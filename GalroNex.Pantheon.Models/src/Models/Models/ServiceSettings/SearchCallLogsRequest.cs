/*
 * Search filters for one sale configuration's call logs, with paging and sort defaults.
 */
using System;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.ServiceSettings;

public sealed class SearchCallLogsRequest
{
    public string SaleConfigurationId { get; set; }
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public string CallerName { get; set; }
    public string ContactFirstName { get; set; }
    public string ContactLastName { get; set; }
    public string SearchText { get; set; }
    /// <summary>
    /// Page starts at 1 and PageSize at 10 unless the caller sets them.
    /// </summary>
    public int Page { get; set; } = 1;
    public int PageSize { get; set; } = 10;
    /// <summary>
    /// nameof gives the string "CallerId", so renaming CallLogHistory.CallerId changes this default
    /// sort key.
    /// </summary>
    public string SortBy { get; set; } = nameof(CallLogHistory.CallerId);
    public SortDirectionType SortDirection { get; set; } = SortDirectionType.Asc;
}
