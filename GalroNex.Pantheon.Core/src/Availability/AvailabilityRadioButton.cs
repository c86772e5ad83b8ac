/*
 * Wraps one WorkspaceAvailability with a selection flag so that a radio-style list can bind to
 * both values. Each setter goes through SetProperty, which raises change notification only when
 * the value actually changes.
 */
using GalroNex.Pantheon.Models.Models.Centres;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Availability
{
    public class AvailabilityRadioButton : ObservableObject
    {
        public AvailabilityRadioButton(WorkspaceAvailability item)
        {
            Item = item;
        }

        bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set => SetProperty(ref isSelected, value);
        }

        WorkspaceAvailability item;
        public WorkspaceAvailability Item 
        {
            get { return item; }
            set => SetProperty(ref item, value);
        }
    }
}
