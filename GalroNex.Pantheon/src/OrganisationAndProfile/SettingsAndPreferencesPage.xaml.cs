/*
 * Code-behind for the settings and preferences page, tied to its view model type through the
 * generic base page; the constructor only builds the layout defined in XAML.
 */
using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry",
        Justification = "Filled in by the buildable XAML Page Class, see http://stackoverflow.com/a/37701801/8992385")]
    public sealed partial class SettingsAndPreferencesPage : BaseContentPage<SettingsAndPreferencesPageViewModel>
    {
        public SettingsAndPreferencesPage()
        {
            // Generated from the XAML half of this partial class; it creates the page's controls.
            InitializeComponent();
        }
    }
}
