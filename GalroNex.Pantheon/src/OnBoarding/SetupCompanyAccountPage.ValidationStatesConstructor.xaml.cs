/*
 * Constructs the company account setup page by building its XAML-declared layout first and then
 * calling AddValidationStates.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Resources;
using GalroNex.Pantheon.Core.Resources.Rules;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class SetupCompanyAccountPage : BaseContentPage<SetupCompanyAccountPageViewModel>
    {
        #region Constructors

        public SetupCompanyAccountPage()
        {
            InitializeComponent();

            // Placed after InitializeComponent because the XAML-declared elements only exist once
            // that call has built the page.
            AddValidationStates();
        }

        #endregion
    }
}
