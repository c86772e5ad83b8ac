/*
 * Extends picker parameters with optional minimum and maximum counts of selected rows, and an
 * async callback that gets the selected items and can veto completion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Helpers;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker;

public sealed class MultiPickerParameters : PickerParameters
{
    public int? MaxRowThatCanBeSelected { get; set; }
    public int? MinRowThatCanBeSelected { get; set; }
    public Func<IList<object>, Task<bool>> UnselectionConfirming { get; set; }
}
