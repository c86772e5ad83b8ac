/*
 * Declares the Xamarin.Forms page for call answering settings, typed to its view model through the
 * generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Models;
using Plugin.Calendars;
using Plugin.Calendars.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CallAnsweringSettingsPage : BaseContentPage<CallAnsweringSettingsPageViewModel>
    {

        public CallAnsweringSettingsPage()
        {
            // Builds the page's controls from its XAML, which the XamlCompilation attribute
            // compiles at build time.
            InitializeComponent();
        }
    }
}
