namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;

using System;
using System.Collections.Generic;
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Workspace;

/// <summary>
/// A <see cref="StarAndEndTimePickerParameters"/> instance is the parameter used to both initialize the UI and deliver the picked values when the user confirms.
/// </summary>
public sealed class StarAndEndTimePickerParameters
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
    /// The earliest date/time the picker offers; this class does not enforce it against the start
    /// or end value.
    /// </summary>
    public DateTime MinDateTime { get; set; }

    /// <summary>
    /// Whether the interval may span more than one day.
    /// </summary>
    public bool IsMultiDate { get; set; }

    /// <summary>
    /// An <see cref="ICommand"/> to be executed after the "Ok" button has been clicked.
    /// </summary>
    public ICommand? DataSelectionConfirmed { get; set; }

    /// <summary>
    /// Gets/sets the available time slots to choose from.
    /// </summary>
    public IEnumerable<TimeSlotDiscount>? DiscountTimeSlots { get; set; }

    /// <summary>
    /// Declared non-nullable yet has no initializer, so it stays null unless the caller sets it;
    /// readers cannot assume an empty sequence.
    /// </summary>
    public IEnumerable<AvailabilityInfo> Availabilities { get; set; }
}
