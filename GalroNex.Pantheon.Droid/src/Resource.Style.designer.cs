#pragma warning disable 1591

namespace GalroNex.Pantheon.Droid {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource {

        static Resource() {
            Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        private Resource() {
        }

        public partial class Style {
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style() {
            }
        }

    }
}
#pragma warning restore 1591
