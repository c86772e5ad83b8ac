/*
 * Selectable sort option combining a criteria and an optional direction. Its Title is built from
 * both parts, and IsSelected raises change notifications for list bindings.
 */
using System;
using GalroNex.Pantheon.Core.Common.Utils;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Filters.Sort
{
    public class SortModel : ObservableObject
    {
        public SortModel(SortCriteria sortCriteria, SortDirection sortDirection)
        {
            SortCriteria = sortCriteria;
            SortDirection = sortDirection;
        }

        /// <summary>
        /// Uses the criteria title alone when the direction or its title is null; otherwise both
        /// titles are combined through the format string. The getter throws when SortCriteria is
        /// null.
        /// </summary>
        public string Title {
            get
            {
                if (SortDirection?.Title == null)
                {
                    return SortCriteria.Title;
                }

                return String.Format(
                    ResxLiterals.SortModelTitleStringFormat,
                    SortCriteria.Title,
                    SortDirection.Title
                );
            }
        }
        public SortCriteria SortCriteria { get; set; }
        public SortDirection SortDirection { get; set; }

        private bool _isSelected;

        public bool IsSelected
        {
            set
            {
                SetProperty(ref _isSelected, value, nameof(IsSelected));
                // This runs after SetProperty on every set, so listeners get a notification even
                // when the value has not changed.
                OnPropertyChanged(nameof(IsSelected));
            }
            get => _isSelected;
        }
    }
}
