using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [SuppressMessage(category: "Major Code Smell", checkId: "S2094:Classes should not be empty", Justification = Constants.XamlClassAndConstructor)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SelectHostPage
    {
        public SelectHostPage()
        {
            // Builds the compiled XAML tree; named elements such as searchWithSuggestions stay
            // null until this runs.
            InitializeComponent();
        }
    }
}
