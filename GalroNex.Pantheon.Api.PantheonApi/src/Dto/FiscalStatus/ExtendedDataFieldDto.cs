/*
 * Describes one extended data field of a fiscal status, with its validation pattern, mandatory
 * flags, control type and selectable options; every member is nullable and settable.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;

using System.Collections.Generic;

public sealed record ExtendedDataFieldDto
{
    public int? Id { get; set; }

    public string? Key { get; set; }

    // Backed by 'Label' in pantheon api
    public string? FieldName { get; set; }

    public string? Description { get; set; }

    public string? RegExp { get; set; }

    public bool? UseOption { get; set; }

    public int? MaximumItems { get; set; }

    public bool? IsMandatory { get; set; }

    public bool? ExtendedDataIsOptionalWithVAT { get; set; }

    public string? ExtendedDataControlType { get; set; }

    /// <summary>
    /// Record equality compares this list by reference, so two instances holding equal options in
    /// separate lists are unequal.
    /// </summary>
    public List<ExtendedDataFieldOptionDto>? FieldOptions { get; set; }
}
