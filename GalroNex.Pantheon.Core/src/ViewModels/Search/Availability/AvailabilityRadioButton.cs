/*
 * Wraps one workspace availability option as a bindable radio-button entry; IsSelected and Item
 * both raise change notifications through SetProperty, so a bound view refreshes when the
 * selection or the wrapped option changes.
 */
using GalroNex.Pantheon.Models.Models.Centres;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Availability
{
    public sealed class AvailabilityRadioButton : ObservableObject
    {
        bool isSelected;
        WorkspaceAvailability item;

        public AvailabilityRadioButton(WorkspaceAvailability item)
        {
            Item = item;
        }

        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }

        public WorkspaceAvailability Item
        {
            get => item;
            set => SetProperty(ref item, value);
        }
    }
}
