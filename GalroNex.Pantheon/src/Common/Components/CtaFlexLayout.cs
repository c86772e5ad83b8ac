/*
 * Arranges children in a flex layout whose item width grows with the available width. When a size
 * is allocated, it scales a fixed item width, the image height and a margin by how far the width
 * exceeds room for two items. It then sets that width as every child's flex basis.
 */
#region using

using Xamarin.Forms;
using Xamarin.Essentials;

#endregion

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class CtaFlexLayout : FlexLayout
    {
        public CtaFlexLayout ()
        {
            // Display info is read only once, here, so LabelFontSize keeps using the size captured
            // at construction.
            _displayInfo = DeviceDisplay.MainDisplayInfo;
        }

        #region Properties

        public static readonly BindableProperty ImageHeightProperty = BindableProperty.Create (nameof (ImageHeight), typeof (double), typeof (CtaFlexLayout), DefaultImageHeight, BindingMode.OneWay);
        public static readonly BindableProperty ItemMarginProperty = BindableProperty.Create (nameof (ItemMargin), typeof (Thickness), typeof (CtaFlexLayout), new Thickness (), BindingMode.OneWay);
        const double DefaultImageHeight = 30;
        const double DefaultItemWidth = 92.5;
        const double SmallDevicesFontSize = 14.0;
        const double DefaultPhoneSpacing = 10;
        const double DefaultTabletSpacing = 20;
        const double DefaultFontSize = 16.0;
        const double TabletFontSize = 22;

        public double ItemSpacing => Device.Idiom != TargetIdiom.Phone ? DefaultTabletSpacing : DefaultPhoneSpacing;

        /// <summary>
        /// Display size is in pixels. A 720x1280 screen is under 768 wide but not under 1280 high,
        /// so it gets 16 on a phone or 22 on a tablet instead of 14.
        /// </summary>
        public double LabelFontSize => _displayInfo.Width < 768 && _displayInfo.Height < 1280 ? SmallDevicesFontSize : 
            Device.Idiom == TargetIdiom.Tablet ? TabletFontSize : DefaultFontSize;

        public double ImageHeight
        {
            get => (double) GetValue (ImageHeightProperty);
            set => SetValue (ImageHeightProperty, value);
        }

        public Thickness ItemMargin
        {
            get => (Thickness) GetValue (ItemMarginProperty);
            set => SetValue (ItemMarginProperty, value);
        }

        #endregion

        protected override void OnSizeAllocated (double width, double height)
        {
            base.OnSizeAllocated (width, height);

            // Recomputes only when the child count has changed since the last completed pass, so
            // later resizes with the same children keep the earlier basis.
            if (width <= 0 || Height <= 0 || _lastChildrenCount == Children.Count)
            {
                return;
            }

            // On a phone, room for two items is 92.5*2+10*2=205. At a width of 410 the multiplier
            // is 2, items become 185 wide and images 60 high, and the leftover 40 becomes the
            // bottom of ItemMargin. At a width of 205 or less, the previous item width is kept.
            var requiredWidth = DefaultItemWidth * 2 + ItemSpacing * 2;
            if (width > requiredWidth)
            {
                var multiplier = width / requiredWidth;
                _itemWidth = DefaultItemWidth * multiplier;

                ImageHeight = DefaultImageHeight * multiplier;
                var totalMargin = width - _itemWidth * 2;
                ItemMargin = new Thickness (0, 0, 0, totalMargin);
            }

            foreach (var child in Children)
            {
                SetBasis (child, new FlexBasis ((float) _itemWidth, false));
            }

            _lastChildrenCount = Children.Count;
        }

        int _lastChildrenCount;
        DisplayInfo _displayInfo;
        double _itemWidth = DefaultItemWidth;
    }
}
