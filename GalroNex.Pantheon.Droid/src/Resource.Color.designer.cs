#pragma warning disable 1591

namespace GalroNex.Pantheon.Droid
{
    public partial class Resource
    {
        public partial class Color
        {
            static Color()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Color()
            {
            }
        }

    }
}
#pragma warning restore 1591
