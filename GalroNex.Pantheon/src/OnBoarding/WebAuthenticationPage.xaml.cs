/*
 * Sealed Xamarin.Forms page, typed to WebAuthenticationPageViewModel by its generic base, whose
 * XAML layout is compiled at build time.
 */
using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    /// <summary>
    /// This is the WebAuthenticationPage page class
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class WebAuthenticationPage : BaseContentPage<WebAuthenticationPageViewModel>
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public WebAuthenticationPage()
        {
            // Builds the controls declared in the page's XAML; named elements stay null until this
            // call returns.
            InitializeComponent();
        }
    }
}
