/*
 * Treats two centre filters as equal when their centre numbers match. The hash comes from the same
 * number, so hashed collections agree with Equals.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.ViewModels.Home.Utils
{
    public sealed class CentreFilterComparer : EqualityComparer<CentreFilter>
    {
        public override bool Equals(CentreFilter x, CentreFilter y)
        {
            return x.CentreNumber == y.CentreNumber;
        }

        public override int GetHashCode(CentreFilter obj)
        {
            return obj.CentreNumber.GetHashCode();
        }
    }
}
