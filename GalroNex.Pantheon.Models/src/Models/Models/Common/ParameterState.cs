/*
 * Holds one named entry: a string key paired with a value of any type.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class ParameterState
    {
        public string Key { get; set; }
        public object Value { get; set; }
    }
}
