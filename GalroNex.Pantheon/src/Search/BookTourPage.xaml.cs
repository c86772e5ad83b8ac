/*
 * Chains keyboard focus through a form's entry fields: completing the first-name field focuses the
 * last-name field, and completing that focuses the email field.
 */
using System.Windows.Input;

using Xamarin.Forms;

using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Common.Pages;

namespace GalroNex.Pantheon.Search
{
    public sealed partial class BookTourPage : BaseContentPage<BookTourPageViewModel>
    {
        public BookTourPage()
            : base()
        {
            this.FirstNameCompletedCommand = new Command(this.ExecuteFirstNameCompletedCommand);
            this.LastNameCompletedCommand = new Command(ExecuteLastNameCompletedCommand);

            // Runs after the commands are assigned because these get-only properties raise no
            // change notification, so anything bound while the markup loads would otherwise read
            // null.
            this.InitializeComponent();
        }

        #region UI Commands
        public ICommand FirstNameCompletedCommand { get; }
        public ICommand LastNameCompletedCommand { get; }
        #endregion

        #region UI Command Handlers
        private void ExecuteFirstNameCompletedCommand()
        {
            this.LastNameTextField.Focus();
        }

        private void ExecuteLastNameCompletedCommand()
        {
            this.EmailTextField.Focus();
        }
        #endregion
    }
}
