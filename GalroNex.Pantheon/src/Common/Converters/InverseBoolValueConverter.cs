namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// The name some views use for <see cref="InverseBoolConverter"/>, with a shared instance.
    /// </summary>
    public sealed class InverseBoolValueConverter : InverseBoolConverter
    {
        public static InverseBoolValueConverter Instance { get; } = new InverseBoolValueConverter();
    }
}
