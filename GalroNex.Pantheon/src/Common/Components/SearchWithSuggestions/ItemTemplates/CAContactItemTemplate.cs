/*
 * A Grid-based item template that exposes one bindable async command property,
 * OnSuggestionSelected, which a containing view can set or bind. Its visual layout comes from the
 * companion XAML, loaded in the constructor.
 */
#pragma warning disable RECS0165 // Asynchronous methods should return a Task instead of void

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates {
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public sealed partial class CAContactItemTemplate : global::Xamarin.Forms.Grid {
        
        /// <summary>
        /// The default is null, and bindings on this property run two-way unless they say
        /// otherwise.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty OnSuggestionSelectedProperty = global::Xamarin.Forms.BindableProperty.Create("OnSuggestionSelected", typeof(global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand<object>), typeof(global::GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates.ContactItemTemplate), null, global::Xamarin.Forms.BindingMode.TwoWay, null, null, null, null, null);
        
        public CAContactItemTemplate() {
            // Builds the child elements declared in the companion XAML; those elements do not
            // exist before this call.
            InitializeComponent();
        }
        
        public global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand<object> OnSuggestionSelected {
            get {
                // Reads through the bindable property store, so values applied by bindings are
                // returned too; the result is null when nothing was set.
                return ((global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand<object>)(base.GetValue(global::GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates.CAContactItemTemplate.OnSuggestionSelectedProperty)));
            }
            set {
                base.SetValue(global::GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates.CAContactItemTemplate.OnSuggestionSelectedProperty, value);
            }
        }
    }
}
