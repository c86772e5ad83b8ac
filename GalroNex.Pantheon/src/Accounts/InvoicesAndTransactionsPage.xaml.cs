/*
 * Page code-behind whose constructor only loads the paired XAML layout.
 */
namespace GalroNex.Pantheon.Accounts
{
    public partial class InvoicesAndTransactionsPage
    {
        public InvoicesAndTransactionsPage()
        {
            // Must run before any named XAML element is used.
            InitializeComponent();
        }
    }
}
