/*
 * Pairs an integer id with a name in a mutable holder; until assigned, Id is 0 and Name is null,
 * and nothing checks either value.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models;

public sealed class IdNamePair
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int id;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string name;

    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }
}
