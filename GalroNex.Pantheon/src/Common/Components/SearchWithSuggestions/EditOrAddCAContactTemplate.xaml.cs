/*
 * A XAML-compiled Grid whose only code-behind state is a bindable async command, so a host view
 * can supply the suggestion-selected handler through data binding.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IAsyncCommand = Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand<object>;

namespace GalroNex.Pantheon.Common.Components.SearchWithSuggestions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditOrAddCAContactTemplate : Grid
    {
        /// <summary>
        /// Defaults to null until bound; the TwoWay default mode lets a value set here also flow
        /// back to the bound source.
        /// </summary>
        public static readonly BindableProperty OnSuggestionSelectedProperty =
            BindableProperty.Create(propertyName: nameof(OnSuggestionSelected),
                                    returnType: typeof(IAsyncCommand),
                                    declaringType: typeof(ContactItemTemplate),
                                    defaultValue: null,
                                    defaultBindingMode: BindingMode.TwoWay);

        public EditOrAddCAContactTemplate()
        {
            // Builds the child element tree from the compiled XAML.
            InitializeComponent();
        }

        public IAsyncCommand OnSuggestionSelected
        {
            // Reads and writes go through the bindable store, not a field, so bindings see the
            // same value.
            get => (IAsyncCommand) GetValue(OnSuggestionSelectedProperty);
            set => SetValue(OnSuggestionSelectedProperty, value);
        }
    }
}
