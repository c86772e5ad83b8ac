/*
 * Xamarin.Forms page whose generic base is typed to BusinessContinuityPageViewModel; its layout is
 * defined in the paired XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DryIoc;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    public sealed partial class BusinessContinuityPage : BaseContentPage<BusinessContinuityPageViewModel>
    {
        #region --- Constructors ---

        public BusinessContinuityPage()
        {
            // Builds the XAML-defined controls; named elements are null until this runs.
            InitializeComponent();
        }

        #endregion
    }
}
