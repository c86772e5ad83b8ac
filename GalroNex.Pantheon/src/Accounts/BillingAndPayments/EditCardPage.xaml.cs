/*
 * Moves keyboard focus through the address fields of a card editing page as each field signals
 * completion.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class EditCardPage
        : BaseContentPage<EditCardPageViewModel>
    {
        #region Properties

        public ICommand CompletedCommand { get; }

        #endregion

        #region Constructors

        public EditCardPage()
        {
            // Assigned before InitializeComponent, so the command already exists while the markup
            // is loaded and bound.
            CompletedCommand = new Command(ExecuteCompletedCommand);

            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The command parameter arrives as sender, and focus advances from address1 to address2 to
        /// address3 to city; any other sender, including null, does nothing.
        /// </summary>
        private void ExecuteCompletedCommand(object sender)
        {
            if (sender == address1TextField)
            {
                address2TextField.Focus();
            }
            else if (sender == address2TextField)
            {
                address3TextField.Focus();
            }
            else if (sender == address3TextField)
            {
                cityTextField.Focus();
            }
        }

        #endregion
    }
}
