/*
 * Android renderer for the Grid-based AmountEditor that, when a new element is attached, passes
 * the current thread culture's currency decimal separator to it through SetSystemLocale.
 */
using Android.Content;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Thread = System.Threading.Thread;

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class AmountEditorRenderer : VisualElementRenderer<Grid>
    {
        public AmountEditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Grid> e)
        {
            base.OnElementChanged(e);

            // This runs only when an element is attached, not when one is detached.
            if (e.NewElement != null)
            {
                (Element as AmountEditor)
                    .SetSystemLocale(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            }
        }
    }
}
