/*
 * Abstract base for filter actions passed to reducers, carrying a string Key.
 */
namespace GalroNex.Pantheon.Models.Filters
{
    public abstract class FilterAction
    {
        public string Key { get; set; }
    }
}
