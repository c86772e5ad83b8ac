/*
 * A XAML-backed view whose code-behind only loads its markup when constructed.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Managers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home.BusinessSavings
{
    public partial class AccessToDiscountsView : BaseContentView
    {
        
        public AccessToDiscountsView()
        {
            // Builds the controls declared in the paired XAML; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
