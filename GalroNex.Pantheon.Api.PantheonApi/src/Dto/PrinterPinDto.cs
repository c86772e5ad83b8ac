/*
 * Holds a single, possibly null, printer PIN string.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto;

public sealed class PrinterPinDto
{
    public string? Pin { get; set; }
}
