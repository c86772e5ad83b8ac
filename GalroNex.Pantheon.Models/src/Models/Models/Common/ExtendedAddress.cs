/*
 * Adds to the inherited Address a phone number and a separate country for that number, each kept
 * in a private field behind a plain get/set property with no validation or change notification.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Common;

public sealed class ExtendedAddress : Address
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private GalroNex.Pantheon.Models.Models.PhoneNumbers.PhoneNumber phoneNumber;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Country phoneNumberCountry;

    public GalroNex.Pantheon.Models.Models.PhoneNumbers.PhoneNumber PhoneNumber
    {
        get
        {
            return this.phoneNumber;
        }
        set
        {
            this.phoneNumber = value;
        }
    }

    public Country PhoneNumberCountry
    {
        get
        {
            return phoneNumberCountry;
        }
        set
        {
            phoneNumberCountry = value;
        }
    }
}
