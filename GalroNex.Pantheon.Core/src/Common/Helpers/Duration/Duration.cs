/*
 * A plain pair of a unit and a count, with no validation of either.
 */
namespace GalroNex.Pantheon.Core.Common.Helpers.Duration;

public sealed class Duration
{
    #region Properties

    public DurationUnit Unit { get; set; }

    public int Value { get; set; }

    #endregion Properties
}
