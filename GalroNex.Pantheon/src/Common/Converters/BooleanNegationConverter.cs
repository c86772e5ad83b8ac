namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// The name some pages use for <see cref="InverseBoolConverter"/>.
    /// </summary>
    public class BooleanNegationConverter : InverseBoolConverter
    {
    }
}
