/*
 * Moves keyboard focus through the company account form as each entry field reports completion.
 * One command serves every field, and the field itself arrives as the command parameter, which
 * picks the next field to focus.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Xamarin.Forms;

namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class SetupCompanyAccountPage : BaseContentPage<SetupCompanyAccountPageViewModel>
    {
        public ICommand CompletedCommand { get; }

        public SetupCompanyAccountPage()
        {
            // Assigned before InitializeComponent because the property raises no change
            // notification, so bindings made while the XAML loads would otherwise see null.
            CompletedCommand = new Command(ExecuteCompletedCommand);
            
            InitializeComponent();
        }

        /// <summary>
        /// Compares the parameter by reference with the named fields; any other sender leaves focus
        /// where it is.
        /// </summary>
        void ExecuteCompletedCommand(object sender)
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
            else if (sender == postcodeTextField)
            {
                primaryPhoneTextField.Focus();
            }
        }
    }
}
