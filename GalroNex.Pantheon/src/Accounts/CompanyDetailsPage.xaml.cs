/*
 * Code-behind for a XAML page built on BaseContentPage with CompanyDetailsPageViewModel as its
 * type argument; its constructor only builds the UI.
 */
using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;

namespace GalroNex.Pantheon.Accounts
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public sealed partial class CompanyDetailsPage : BaseContentPage<CompanyDetailsPageViewModel>
    {
        public CompanyDetailsPage()
        {
            // Loads the XAML-declared elements, so named controls exist only after this call.
            InitializeComponent();
        }
    }
}
