/*
 * Wraps one raw item with its display title, description and id, plus a selected flag and a
 * disabled flag. Only those two flags raise change notifications, and only when their value
 * actually changes.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker
{
    public sealed class PickerSelectableItem : ObservableObject
    {
        /// <summary>
        /// The caller's original object, kept so it can be handed back once a choice is made.
        /// </summary>
        public object Item { get; set; }


        public string Title { get; set; }

        public string Description { get; set; }

        public string Id { get; set; }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }

        private bool isDisabled;
        public bool IsDisabled
        {
            get => isDisabled;
            set => SetProperty(ref isDisabled, value);
        }
    }
}
