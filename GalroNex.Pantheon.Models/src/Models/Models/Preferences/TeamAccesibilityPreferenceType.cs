/*
 * A byte-backed choice of team visibility; CentralTeam has the value of AllUsers, 0, which is also
 * the default.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Preferences
{
    public enum TeamAccesibilityPreferenceType : Byte
    {
        AllUsers,
        AdminsOnly,
        CentralTeam = AllUsers
    }
}
