/*
 * Provides a horizontally scrolling strip with bindable item size, spacing, image height, items
 * and template. On each size change it recomputes a square item size from the available width, so
 * that part of one more item peeks in at the edge. It also scales the image height by the same
 * ratio, measuring both against the values captured at the first resize. When the item stack
 * resizes in a right-to-left layout, the view jumps to its far end.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HorizontalScrollablePanel : ScrollView
    {
        public HorizontalScrollablePanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Defaults to 155; the size handler overwrites it, and ItemHeight, with the computed
        /// square size.
        /// </summary>
        public static readonly BindableProperty ItemWidthProperty = BindableProperty.Create(nameof(ItemWidth), typeof(double), typeof(HorizontalScrollablePanel), 155d);

        public double ItemWidth
        {
            get => (double) GetValue(ItemWidthProperty);
            set => SetValue(ItemWidthProperty, value);
        }

        public static readonly BindableProperty ItemHeightProperty = BindableProperty.Create(nameof(ItemHeight), typeof(double), typeof(HorizontalScrollablePanel), 155d);

        public double ItemHeight
        {
            get => (double) GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }

        public static readonly BindableProperty ImageHeightProperty = BindableProperty.Create("ImageHeight", typeof(double), typeof(HorizontalScrollablePanel), 60d);

        public double ImageHeight
        {
            get => (double) GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create("ItemSpacing", typeof(double), typeof(HorizontalScrollablePanel), 15d);

        public double ItemSpacing
        {
            get => (double) GetValue(ItemSpacingProperty);
            set => SetValue(ItemSpacingProperty, value);
        }

        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create("ItemSource", typeof(IEnumerable<object>), typeof(HorizontalScrollablePanel));

        public IEnumerable<object> ItemSource
        {
            get => (IEnumerable<object>) GetValue(ItemSourceProperty);
            set => SetValue(ItemSourceProperty, value);
        }
        
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create("ItemTemplate", typeof(DataTemplate), typeof(HorizontalScrollablePanel));

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate) GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>
        /// Holds the item width seen at the first resize; -1 marks it as not yet captured, so the
        /// baseline is taken once and repeated resizes don't compound.
        /// </summary>
        private double _tempItemWidth = -1;
        private double _tempImageHeight;

        private void HorizontalBoxScrollable_OnSizeChanged(object sender, EventArgs e)
        {
            if (_tempItemWidth < 0)
            {
                _tempItemWidth = ItemWidth;
                _tempImageHeight = ImageHeight;
            }

            var actualWidth = Width - Padding.Left;

            if (actualWidth <= 0)
            {
                return;
            }

            // Counts how many baseline items plus spacing fit; e.g. width 400, item 155 and
            // spacing 15 give 400 / 170 ≈ 2.35, so 2 whole items and a fraction of 0.35.
            var imagesNumAux = actualWidth / (_tempItemWidth + ItemSpacing);
            var imagesNum = Math.Floor(imagesNumAux);

            var totalSpacing = imagesNum * ItemSpacing;
            var remainingHorizontalSpace = actualWidth - totalSpacing;

            // A fraction of 0.85 or more reserves one extra spacing and divides by n + 1.25, so
            // the partial item stays a clear quarter rather than nearly whole.
            if (imagesNumAux - imagesNum >= 0.85)
            {
                remainingHorizontalSpace -= ItemSpacing;
                ItemWidth = ItemHeight = remainingHorizontalSpace / (imagesNum + 1.25);
            }
            else if (imagesNumAux - imagesNum < 0.85 && imagesNumAux - imagesNum > 0.50)
            {
                ItemWidth = ItemHeight = remainingHorizontalSpace / (imagesNum + 0.75);
            }
            else
            {
                // A fraction of 0.50 or less, as in the example: (400 − 30) / 2.25 ≈ 164.4,
                // leaving a quarter item visible past the two whole ones.
                ItemWidth = ItemHeight = remainingHorizontalSpace / (imagesNum + 0.25);
            }
                // Keeps the image in proportion to the item; in the example, 60 × 164.4 / 155 ≈
                // 63.7.
                ImageHeight = _tempImageHeight * (ItemWidth / _tempItemWidth);
        }

        private void ItemsStack_SizeChanged(object sender, EventArgs e)
        {
            if (ItemsStack.Width != -1 && FlowDirectionHelper.Instance.IsRightToLeft)
            {
                // Scrolls to the far end without animation, so a right-to-left strip opens at its
                // start side.
                ScrollToAsync(ItemsStack.Width, 0, false);
            }   
        }
    }
}
