/*
 * Treats two centre filters as equal when their centre numbers match, so hashed collections or
 * Distinct keep one filter per centre.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.Home.Utils
{
    public class CentreFilterComparer : EqualityComparer<CentreFilter>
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
