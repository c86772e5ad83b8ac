/*
 * Returns a one-time password together with the time until which it is valid.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Security;

public sealed class OneTimePasswordResponseDto
{
    public string Password { get; set; } = null!;

    public DateTime ValidUntil { get; set; }
}
