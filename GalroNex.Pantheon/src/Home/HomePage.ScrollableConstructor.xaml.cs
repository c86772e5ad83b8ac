/*
 * Resets the home page's scroll view to the top, either on request through IScrollToTopAware or
 * whenever the view model reports a change to IsScrollable.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Home;

namespace GalroNex.Pantheon.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
    {
        public HomePage()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, which assigns the named XAML elements such as
            // homePage.
            this.homePage.ViewModelPropertyChanged += HomePage_ViewModelPropertyChanged;
        }

        /// <summary>
        ///     Scroll to top aware implementation.
        /// </summary>
        public void ScrollToTop()
        {
            // Jumps without animation, and the returned task is not awaited.
            this.ScrollView.ScrollToAsync(0, 0, false);
        }

        private void HomePage_ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == StringExtensions.GetVariableName(() => this.ViewModel.IsScrollable))
            {
                // Runs on every IsScrollable change, whether it becomes true or false.
                ScrollView.ScrollToAsync(0, 0, false);
            }
        }
    }
}
