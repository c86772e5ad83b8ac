/*
 * Pairs a sort criteria with an optional direction as one selectable entry whose Title combines
 * both.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.Sort
{
    public sealed class SortModel : ObservableObject
    {
        #region constructor

        public SortModel(SortCriteria sortCriteria, SortDirection sortDirection)
        {
            SortCriteria = sortCriteria;
            SortDirection = sortDirection;
        }

        #endregion constructor

        #region Properties

        /// <summary>
        /// Shows only the criteria title when the direction or its title is null; otherwise both
        /// titles go into the shared format, such as the criteria title combined with the Ascending
        /// title.
        /// </summary>
        public string Title =>
            SortDirection?.Title == null
                ? SortCriteria.Title
                : string.Format(FormattingConstants.SingleSelectPageSortModeTitleFormat, SortCriteria.Title,
                    SortDirection.Title);

        public SortCriteria SortCriteria { get; set; }

        public SortDirection SortDirection { get; set; }

        private bool _isSelected;

        /// <summary>
        /// Set by SortPopupPageViewModel so that at most one entry in the list is marked.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                SetProperty(ref _isSelected, value);
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        #endregion Properties
    }
}
