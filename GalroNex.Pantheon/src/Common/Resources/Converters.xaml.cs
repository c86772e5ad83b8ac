/*
 * Backs a XAML-defined resource dictionary; constructing it loads the entries declared in its
 * markup.
 */
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Resources
{
    public sealed partial class Converters : global::Xamarin.Forms.ResourceDictionary
    {
        public Converters()
        {
            InitializeComponent();
        }
    }
}
