namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;

using System;
using System.Windows.Input;

/// <summary>
/// A <see cref="StarAndEndDateTimePickerParameters"/> instance is the parameter used to both initialize the UI and deliver the picked values when the user confirms.
/// </summary>
public sealed class StarAndEndDateTimePickerParameters
{
    /// <summary>
    /// The start date/time of the interval.
    /// </summary>
    public DateTime StarDateTime { get; set; }

    /// <summary>
    /// The end date/time of the interval.
    /// </summary>
    public DateTime EndDateTime { get; set; }

    /// <summary>
    /// The earliest date/time the picker offers; nothing in this class checks that it precedes
    /// StarDateTime or that StarDateTime precedes EndDateTime.
    /// </summary>
    public DateTime MinDateTime { get; set; }

    /// <summary>
    /// Whether the interval may span more than one day.
    /// </summary>
    public bool IsMultiDate { get; set; }

    /// <summary>
    /// An <see cref="ICommand"/> to be executed after the "Ok" button has been clicked. It will be invoked with a <see cref="StarAndEndDateTimePickerResult"/> instance as parameter.
    /// </summary>
    public ICommand? DataSelectionConfirmed { get; set; }
}
