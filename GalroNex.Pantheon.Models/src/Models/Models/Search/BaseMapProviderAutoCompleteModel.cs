/*
 * Abstract base that every concrete autocomplete model extends by supplying its MapProvider and a
 * HasResults flag.
 */
using GalroNex.Pantheon.Models.Models.Maps;

namespace GalroNex.Pantheon.Models.Models.Search;

public abstract class BaseMapProviderAutoCompleteModel
{
    public abstract MapProvider Provider { get; }
    
    public abstract bool HasResults { get; }
}
