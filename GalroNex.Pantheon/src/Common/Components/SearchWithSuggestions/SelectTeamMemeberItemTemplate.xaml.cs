/*
 * A StackLayout whose content comes from its compiled XAML and which exposes a one-way bindable
 * async command that takes a TeamMemberModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectTeamMemeberItemTemplate : StackLayout
    {
        /// <summary>
        /// Registered under the wrapper's name so XAML bindings reach it; with OneWay binding,
        /// values flow only from the source into this view, and it stays null until bound.
        /// </summary>
        public static readonly BindableProperty OnSuggestionSelectedProperty = BindableProperty.Create(
            nameof(OnSuggestionSelected),
            typeof(IAsyncCommand<TeamMemberModel>),
            typeof(SelectTeamMemeberItemTemplate),
            defaultBindingMode: BindingMode.OneWay
        );

        public SelectTeamMemeberItemTemplate()
        {
            // Builds the XAML-defined children.
            InitializeComponent();
        }

        public IAsyncCommand<TeamMemberModel> OnSuggestionSelected
        {
            // Reads through the bindable property store, so bound values come back here.
            get => (IAsyncCommand<TeamMemberModel>) GetValue(OnSuggestionSelectedProperty);
            set => SetValue(OnSuggestionSelectedProperty, value);
        }
    }
}
