/*
 * Moves keyboard focus through the enquiry form: completing the first name focuses the last name,
 * and completing the last name focuses the email field, via two commands the page exposes.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search
{
    public sealed partial class SubmitEnquiryPage : BaseContentPage<SubmitEnquiryPageViewModel>
    {
        public ICommand FirstNameCompletedCommand { get; }
        public ICommand LastNameCompletedCommand { get; }

        /// <summary>
        /// The commands are created before InitializeComponent so they already exist when the
        /// markup loads; the get-only properties raise no change notice.
        /// </summary>
        public SubmitEnquiryPage()
        {
            FirstNameCompletedCommand = new Command(ExecuteFirstNameCompletedCommand);
            LastNameCompletedCommand = new Command(ExecuteLastNameCompletedCommand);

            InitializeComponent ();
        }

        private void ExecuteFirstNameCompletedCommand()
        {
            LastNameTextField.Focus();
        }

        private void ExecuteLastNameCompletedCommand()
        {
            EmailTextField.Focus();
        }
    }
}
