/*
 * Holds a one-time password together with the time until which it stays valid.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Security;

public sealed class OneTimePasswordResponse
{
    public string Password { get; set; }

    public DateTime ValidUntil { get; set; }
}
