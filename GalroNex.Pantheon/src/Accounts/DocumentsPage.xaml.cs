/*
 * Code-behind for a Xamarin.Forms page typed on DocumentsPageViewModel through BaseContentPage;
 * its only work is loading the XAML layout.
 */
using GalroNex.Pantheon.Accounts.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Documents;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    public partial class DocumentsPage : BaseContentPage<DocumentsPageViewModel>
    {
        // CONSTRUCTOR
        // //////////
        public DocumentsPage()
        {
            // Builds the controls declared in the page's XAML; named elements stay null until this
            // call runs.
            InitializeComponent();
        }


    }
}
