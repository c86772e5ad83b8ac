/*
 * Base for actions passed to filter reducers, each carrying a Key.
 */
namespace GalroNex.Pantheon.Core.Common.Filters
{
    public abstract class FilterAction
    {
        public string Key { get; set; }
    }
}
