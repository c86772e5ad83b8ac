/*
 * Carries the starting quantity, its bounds, a description and the command that receives the
 * chosen quantity.
 */
using System.Windows.Input;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker
{
    public sealed class QuantityPickerParameters
    {
        public int Value { get; set; }

        public int MaxValue { get; set; }

        public int MinValue { get; set; }

        public ICommand DataSelectionConfirmed { get; set; }

        public string Description { get; set; }
    }
}
