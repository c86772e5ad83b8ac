namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;

using System;
using GalroNex.Pantheon.Models.Models.Workspace;

/// <summary>
/// A <see cref="StarAndEndTimePickerResult"/> is the model containing the picked values when the user confirms the choice via "Ok".
/// </summary>
public sealed class StarAndEndTimePickerResult
{
    /// <summary>
    /// Gets the start date/time selected by the user.
    /// </summary>
    /// <value>
    /// The start date/time the user has set in the range picker.
    /// </value>
    public DateTime StartDateTime{ get; set; }

    /// <summary>
    /// Gets the end date/time selected by the user.
    /// </summary>
    /// <value>
    /// The end date/time the user has set in the range picker.
    /// </value>
    public DateTime EndDateTime{ get; set; }

    /// <summary>
    /// The discounted time slot picked along with the interval; null means no discount slot applies
    /// to the chosen start and end.
    /// </summary>
    public TimeSlotDiscount? DiscountTimeSlot { get; set; }
}
