/*
 * Moves keyboard focus to the next profile form field when a field's completion command runs, with
 * the command parameter naming the finished field.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding;

public sealed partial class CompleteProfilePage : BaseContentPage<CompleteProfilePageViewModel>
{
    public ICommand CompletedCommand { get; }

    public CompleteProfilePage()
    {
        // Set before InitializeComponent so the command exists when the markup loads.
        this.CompletedCommand = new Command(ExecuteCompletedCommand);

        this.InitializeComponent();
    }

    private void ExecuteCompletedCommand(object sender)
    {
        // Compared by reference; any other parameter, cityTextField included, leaves focus where
        // it is.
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
