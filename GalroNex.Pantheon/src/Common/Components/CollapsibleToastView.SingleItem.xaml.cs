/*
 * Shows one toast item: assigning Item refreshes the root view's visibility, the title, the icon
 * and the message from that item. Dismiss clears the item through the same path, which hides the
 * root view and empties the labels and icon.
 */
using GalroNex.Pantheon.Models.Models.Common.View;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CollapsibleToastView : StackLayout
    {
        #region Public properties

        ToastItem _item;
        public ToastItem Item
        {
            get { return _item; }
            set
            {
                _item = value;
                // Every assignment re-runs the refresh, including a repeated value or null.
                UpdateToastState();
            }
        }

        #endregion

        #region Public methods

        public void Dismiss()
        {
            // Setting the property instead of _item makes the null reach the views.
            Item = null;
        }

        #endregion

        #region Private methods

        void UpdateToastState()
        {
            // A null item, or one whose IsVisible is false, hides the whole toast.
            RootView.IsVisible = Item?.IsVisible ?? false;
            TitleLabel.Text = Item?.Title ?? null;
            // The icon follows the item's type, as in the collapsed row: the warning glyph for a
            // warning, the error glyph otherwise.
            IconImage.Source = Item == null ? null : new FontImageSource
            {
                FontFamily = (string)GetStaticResource("PantheonIcons"),
                Glyph = Item.Type == ToastType.Warning ? "\uE92E" : "\uEA16",
                Size = Item.Type == ToastType.Warning ? 20d : 22d,
                Color = (Color)GetStaticResource(Item.Type == ToastType.Warning ? "WarningColor" : "ErrorColor")
            };
            MessageLabel.Text = Item?.Message ?? null;
        }

        #endregion
    }
}
