/*
 * Holds bindable loading state for a show-more control, and SetProperty raises change
 * notifications when either flag changes.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Helpers
{
    public sealed class SearchLoaderHelper : ObservableObject
    {
        bool isShowMoreLoading;
        public bool IsShowMoreLoading
        {
            get { return isShowMoreLoading; }
            set { this.SetProperty(ref isShowMoreLoading, value, nameof(IsShowMoreLoading)); }
        }

        /// <summary>
        /// True only when nothing is loading and the show-more button is hidden; for example, it is
        /// false while IsShowMoreLoading is true.
        /// </summary>
        public bool HasNotMoreItemsToLoad => !IsShowMoreLoading && !ShowMoreButtonIsVisible;

        bool showMoreButtonIsVisible;
        public bool ShowMoreButtonIsVisible
        {
            get { return showMoreButtonIsVisible; }
            set { this.SetProperty(ref showMoreButtonIsVisible, value, nameof(ShowMoreButtonIsVisible)); }
        }
    }
}
