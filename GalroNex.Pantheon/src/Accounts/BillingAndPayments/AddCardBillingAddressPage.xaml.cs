/*
 * Moves keyboard focus between the billing address entry fields when the keyboard's completion
 * action runs. One command's handler takes the field that fired it as its parameter and focuses
 * the next field in a fixed chain.
 */
using System.CodeDom.Compiler;
using System.Windows.Input;
using GalroNex.Pantheon.Accounts.Components;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    /// <summary>
    /// Add Card Billing Address Page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [Preserve(AllMembers = true, Conditional = false)]
    public sealed partial class AddCardBillingAddressPage : BaseContentPage<AddCardBillingAddressPageViewModel>
    {
        #region Public Properties

        /// <summary>
        /// Command triggered when the default keyboard action is clicked
        /// </summary>
        public ICommand CompletedCommand { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor to teh view
        /// </summary>
        public AddCardBillingAddressPage()
        {
            // Assigned before InitializeComponent, so the property already holds a command while
            // the page's controls are built.
            CompletedCommand = new Command(ExecuteCompletedCommand);
            InitializeComponent();
        }

        #endregion

        #region Command Methods

        /// <summary>
        /// Compares the parameter by reference with each named field. Any other sender, such as the
        /// city or phone field, falls through with no focus change.
        /// </summary>
        private void ExecuteCompletedCommand(object sender)
        {
            if (sender == address1TextField)
            {
                address2TextField.Focus();
                return;
            }
            if (sender == address2TextField)
            {
                address3TextField.Focus();
                return;
            }
            if (sender == address3TextField)
            {
                cityTextField.Focus();
                return;
            }
            if (sender == postcodeTextField)
            {
                phoneTextField.Focus();
            }
        }
    }

    #endregion
}
