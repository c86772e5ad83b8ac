/*
 * Xamarin.Forms page code-behind, typed through its generic base to PasswordRecoveryPageViewModel,
 * that only loads its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;

namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class PasswordRecoveryPage : BaseContentPage<PasswordRecoveryPageViewModel>
    {
        public PasswordRecoveryPage()
        {
            // Builds the controls declared in the paired XAML; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
