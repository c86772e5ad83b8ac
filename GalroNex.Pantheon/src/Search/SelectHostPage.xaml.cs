/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time; it only loads that
 * markup.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SelectHostPage
    {
        public SelectHostPage()
        {
            // Builds the XAML-declared controls, so any named elements stay unset until this call
            // runs.
            InitializeComponent();
        }
    }
}
