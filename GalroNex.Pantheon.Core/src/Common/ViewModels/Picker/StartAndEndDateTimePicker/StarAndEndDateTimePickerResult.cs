namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;

using System;

/// <summary>
/// A <see cref="StarAndEndDateTimePickerResult"/> is the model containing the picked values when the user confirms the choice via "Ok".
/// </summary>
public sealed class StarAndEndDateTimePickerResult
{
    /// <summary>
    /// Gets the start date/time selected by the user.
    /// </summary>
    /// <value>
    /// The start date/time the user has set in the range picker.
    /// </value>
    public DateTime StarDateTime { get; set; }

    /// <summary>
    /// Gets the end date/time selected by the user.
    /// </summary>
    /// <value>
    /// The end date/time the user has set in the range picker.
    /// </value>
    public DateTime EndDateTime { get; set; }
}
