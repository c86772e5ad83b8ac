/*
 * A horizontally scrolling collection view that snaps one item to the center and keeps a bindable
 * Position in step with that item in both directions. When snapping is enabled, scrolling writes
 * the centered index into Position, and setting Position from outside scrolls that index to the
 * center. A cached index stops each direction from echoing the other's update.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class CardCarouselView : CustomCollectionView
    {
        public CardCarouselView()
        {
            // Hide scrollbar
            HorizontalScrollBarVisibility = ScrollBarVisibility.Never;

            // Enable snapping with LinearItemsLayout
            LinearItemsLayout i = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal)
            {
                SnapPointsAlignment = SnapPointsAlignment.Center,
                SnapPointsType = SnapPointsType.MandatorySingle
            };

            ItemsLayout = i;

            this.Scrolled += CustomCollectionView_Scrolled;
        }

        ~CardCarouselView()
        {
            this.Scrolled -= CustomCollectionView_Scrolled;
        }

        public static readonly BindableProperty IsSnapEnabledProperty = BindableProperty.Create(
            nameof(IsSnapEnabled), 
            typeof(bool), 
            typeof(CardCarouselView), 
            false, 
            BindingMode.OneWay);

        /// <summary>
        /// Defaults to false, and then Position neither follows scrolling nor moves the view.
        /// </summary>
        public bool IsSnapEnabled
        {
            set { 
                SetValue(IsSnapEnabledProperty, value); 
            }
            get { 
                return (bool)GetValue(IsSnapEnabledProperty); 
            }
        }

        /// <summary>
        /// The default binding mode is TwoWay, so a bound source receives indexes produced by
        /// scrolling, and OnPositionPropertyChanged runs whenever the value changes.
        /// </summary>
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(
            nameof(Position), 
            typeof(int), 
            typeof(CardCarouselView), 
            0, 
            BindingMode.TwoWay, 
            null, 
            OnPositionPropertyChanged, 
            null, 
            null, 
            null);

        public int Position
        {
            set { 
                SetValue(PositionProperty, value); 
            }
            get { 
                return (int)GetValue(PositionProperty); 
            }
        }

        // Used to cache the current
        // Create field variable to avoid scrolling to the same item more than once.
        // This was necessary as `OnPositionPropertyChanged` and `CustomCollectionView_Scrolled` would interfere with each other since `ScrollTo` is not instant
        private int _centerItemIndex = 0;

        private void CustomCollectionView_Scrolled(object sender, ItemsViewScrolledEventArgs e)
        {
            // An index of -1 means no center item was reported, so it is skipped.
            if (IsSnapEnabled && e.CenterItemIndex > -1 && e.CenterItemIndex != Position)
            {
                // The cache is set before Position so the change callback finds them equal and
                // returns without calling ScrollTo. Example: item 3 centers while Position is 1,
                // the cache becomes 3, Position becomes 3, and the callback returns early.
                _centerItemIndex = e.CenterItemIndex;
                this.Position = e.CenterItemIndex;
            }
        }

        private static void OnPositionPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is CardCarouselView customCollectionView)
            {
                // A value equal to the cache came from scrolling or was already applied, so the
                // view is not moved.
                if (customCollectionView.IsSnapEnabled == false || newValue == null || customCollectionView._centerItemIndex == (int)newValue)
                    return;

                customCollectionView._centerItemIndex = (int)newValue;

                // this was `ScrollToPosition` which wouldn't take the non-focused items into account
                customCollectionView.ScrollTo((int)newValue, position: ScrollToPosition.Center, animate: false);
            }
        }
    }
}
