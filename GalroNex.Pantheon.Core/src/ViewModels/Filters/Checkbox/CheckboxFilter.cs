/*
 * A filter folder with a bindable checked flag that raises change notifications, plus a selector
 * that reads the checkbox value from a FilterState.
 */
using System;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox
{
    public sealed class CheckboxFilter : FilterFolder
    {
        private bool isCheckboxChecked;

        public bool IsCheckboxChecked
        {
            get => isCheckboxChecked;
            set => SetProperty(ref isCheckboxChecked, value);
        }

        public Func<FilterState, bool> CheckboxSelector { get; set; }
    }
}
