using GalroNex.Pantheon.Common.Components.CustomTabs;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings;

namespace GalroNex.Pantheon.Home.BusinessSavings
{
    /// <summary>
    /// Business Savings page, containing the <see cref="TabHostView"/> with the multiple tab views.
    /// </summary>
    public partial class BusinessSavingsPage : BaseContentPage<BusinessSavingsPageViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessSavingsPage"/> class.
        /// </summary>
        public BusinessSavingsPage()
        {
            // Builds the XAML tree; tab order must match the switcher's LazyView order, since both
            // share one SelectedIndex.
            InitializeComponent();
        }
    }
}
