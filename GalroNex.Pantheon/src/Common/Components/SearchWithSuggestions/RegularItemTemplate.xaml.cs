/*
 * Grid view built from compiled XAML that exposes an asynchronous, string-parameter command as a
 * bindable property, so a containing page or template can supply it through data binding.
 */
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;

using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.SearchWithSuggestions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegularItemTemplate : Grid
    {
        /// <summary>
        /// No default value is given, so the command is null until bound or set.
        /// </summary>
        public static readonly BindableProperty OnSuggestionSelectedProperty = BindableProperty.Create(
            nameof(OnSuggestionSelected),
            typeof(IAsyncCommand<string>),
            typeof(RegularItemTemplate)
        );

        public RegularItemTemplate()
        {
            // Builds the child elements declared in the XAML; named elements are unusable before
            // this runs.
            InitializeComponent();
        }

        public IAsyncCommand<string> OnSuggestionSelected
        {
            // Reading and writing go through the bindable store, so bound values flow through this
            // wrapper.
            get => (IAsyncCommand<string>)GetValue(OnSuggestionSelectedProperty);
            set => SetValue(OnSuggestionSelectedProperty, value);
        }
    }

}
