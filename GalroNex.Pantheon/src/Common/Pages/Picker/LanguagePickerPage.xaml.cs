/*
 * Hosts the language picker as a page whose typed view model is its binding context, so setting
 * either one sets both.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Common.Pages.Picker 
{
    /// <summary>
    /// <see cref="BasePickerPage"/> used for the language picker.
    /// </summary>
    public sealed partial class LanguagePickerPage : BasePickerPage, IView<LanguagePickerViewModel>
    {
        public LanguagePickerPage()
        {
            InitializeComponent();
        }
        
        public LanguagePickerViewModel ViewModel 
        { 
            // Yields null when the binding context is unset or holds another type, because the as
            // cast does not throw.
            get => BindingContext as LanguagePickerViewModel; 
            
            set => BindingContext = value; 
        }
    }
}
