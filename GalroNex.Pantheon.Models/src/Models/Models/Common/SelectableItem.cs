/*
 * Observable selection and expansion flags for binding. Setting IsSelected raises a
 * property-change notification through SetProperty and also the separate IsSelectedChanged event.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public class SelectableItem : ObservableObject
    {
        public event EventHandler IsSelectedChanged;

        private bool _isSelected = false;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                SetProperty(ref _isSelected, value);
                // Raised on every set, even when the value has not changed, because SetProperty's
                // result is ignored.
                IsSelectedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private bool _isExpanded = false;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set => SetProperty(ref _isExpanded, value);
        }
    }
}
