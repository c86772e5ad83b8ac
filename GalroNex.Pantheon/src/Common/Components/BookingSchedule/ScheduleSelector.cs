/*
 * A collection view that turns scrolling off when constructed and exposes an item-click command as
 * a bindable property.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule
{
    public sealed class ScheduleSelector : CustomCollectionView
    {
        /// <summary>
        /// No default value is given, so the command is null until bound or set.
        /// </summary>
        public static readonly BindableProperty ItemClickedCommandProperty = BindableProperty.Create(nameof(ItemClickedCommand), typeof(ICommand), typeof(ScheduleSelector));

        public ScheduleSelector()
        {
            // Set once here; later code can change it.
            IsScrollingEnabled = false;
        }

        public ICommand ItemClickedCommand
        {
            // Reads and writes go through the bindable property, so bindings see every change.
            get => (ICommand)GetValue(ItemClickedCommandProperty);
            set => SetValue(ItemClickedCommandProperty, value);
        }
    }
}
