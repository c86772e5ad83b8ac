namespace GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;

/// <summary>
/// The control type names the server sends for a fiscal status's extended data fields.
/// </summary>
public enum ExtendedDataControlTypeDto
{
    EWELCOMEMESSAGE,
    EMELDDIALOG,
    EMELDSTANDALONE
}
