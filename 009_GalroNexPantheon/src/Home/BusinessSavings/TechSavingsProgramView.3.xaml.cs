using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings;
using GalroNex.Pantheon.Models.Models.Benefits;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home.BusinessSavings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TechSavingsProgramView : BaseContentView
    {
        /// <summary>
        /// Code-behind only loads the compiled XAML; layout and bindings for the vendor list and
        /// savings action live there.
        /// </summary>
        public TechSavingsProgramView()
        {
            // Must run first, since named XAML elements stay null until it builds the tree.
            InitializeComponent();
        }        
    }
}
