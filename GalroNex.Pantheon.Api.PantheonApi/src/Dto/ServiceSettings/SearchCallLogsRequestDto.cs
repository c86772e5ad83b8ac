/*
 * Filters call logs by sale configuration, date range, names or free text, and pages and sorts the
 * results.
 */
using System;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public sealed class SearchCallLogsRequestDto
{
    public string? SaleConfigurationId { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ToDate { get; set; }

    public string? CallerName { get; set; }

    public string? ContactFirstName { get; set; }

    public string? ContactLastName { get; set; }

    public string? SearchText { get; set; }

    /// <summary>
    /// With no paging values given, a request asks for page 1 with 10 entries per page.
    /// </summary>
    public int Page { get; set; } = 1;

    public int PageSize { get; set; } = 10;

    /// <summary>
    /// Holds a property name; nameof yields "DateTime", so results sort by CallLogInfoDto.DateTime,
    /// ascending by default.
    /// </summary>
    public string SortBy { get; set; } = nameof(CallLogInfoDto.DateTime);

    public SortDirectionDto SortDirection { get; set; } = SortDirectionDto.Asc;
}
