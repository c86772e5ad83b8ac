/*
 * Grid-based item view whose XAML is compiled at build time, exposing a bindable command typed for
 * TeamMemberModel that a containing control can set or bind.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactItemTemplate : Grid
    {
        #region -  Bindable Properties  -

        /// <summary>
        /// With no default and no change callback, the command stays null until set or bound, and
        /// nothing runs when it changes.
        /// </summary>
        public static readonly BindableProperty OnSuggestionSelectedProperty =
            BindableProperty.Create(nameof(OnSuggestionSelected), typeof(Command<TeamMemberModel>), typeof(ContactItemTemplate),
                defaultValue: null, propertyChanged: null);

        public Command<TeamMemberModel> OnSuggestionSelected
        {
            get { return (Command<TeamMemberModel>)GetValue(OnSuggestionSelectedProperty); }
            set { SetValue(OnSuggestionSelectedProperty, value); }
        }

        #endregion
        public ContactItemTemplate()
        {
            // Builds the child elements declared in the XAML markup.
            InitializeComponent();
        }
    }
}
