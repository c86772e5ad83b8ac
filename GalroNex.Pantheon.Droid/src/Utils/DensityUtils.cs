/*
 * Converts between density-independent pixels and physical pixels using the display density,
 * truncating toward zero; 10 dp at density 2.75 gives 27 px.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace GalroNex.Pantheon.Droid.Utils
{
    public static class DensityUtils
    {
        public static int ToPx(Context context, float dp) =>
            (int)(dp * context.Resources.DisplayMetrics.Density);

        public static int ToDp(Context context, float px) =>
            (int)(px / context.Resources.DisplayMetrics.Density);
    }
}
