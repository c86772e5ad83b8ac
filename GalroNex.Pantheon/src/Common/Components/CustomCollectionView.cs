using System;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public class CustomCollectionView : CollectionView
    {
        public CustomCollectionView ()
        {
        }

        #region Bindable Properties

        public static readonly BindableProperty IsScrollingEnabledProperty
            = BindableProperty.Create (nameof (IsScrollingEnabled), typeof (bool), typeof (CustomCollectionView), true);

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public bool IsScrollingEnabled
        {
            get => (bool) GetValue (IsScrollingEnabledProperty);
            set => SetValue (IsScrollingEnabledProperty, value);
        }

        /// <summary>
        /// These are plain properties, not bindable, and nothing here assigns them, so callers must
        /// null-check before invoking.
        /// </summary>
        public Action<int> ScrollToPositionAction { get; set; }
        public Action ScrollToDefaultPositionAction { get; set; }

        #endregion

        /// <summary>
        /// Called by a page when content it shows again may have changed size: measures the items anew.
        /// </summary>
        public void VisibleNewContentLoaded() => InvalidateMeasure();
    }
}
