/*
 * A Grid whose XAML markup is compiled at build time and that holds one bindable async command, so
 * a host view can bind the handler for the near-me choice while the template only stores it and
 * loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers;

namespace GalroNex.Pantheon.Common.Components.SearchWithSuggestions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NearMeTemplate : Grid
    {
        /// <summary>
        /// Id: OnNearBySelected
        /// Type: <see cref="IAsyncCommand"/>
        /// Description: Binds a handler to the search component NearMe select feature.
        /// </summary>
        public static readonly BindableProperty OnNearBySelectedProperty =
            BindableProperty.Create(nameof(OnNearBySelected), typeof(IAsyncCommand), typeof(NearMeTemplate));

        /// <summary>
        /// Reads and writes go through the bindable property store, so bindings and styles can set
        /// it; with no default given, it is null until bound.
        /// </summary>
        public IAsyncCommand OnNearBySelected
        {
            get => (IAsyncCommand) GetValue(OnNearBySelectedProperty);
            set => SetValue(OnNearBySelectedProperty, value);
        }

        /// <summary>
        /// Loads the compiled markup; the template's visual children exist only after this call.
        /// </summary>
        public NearMeTemplate() => InitializeComponent();
    }
}
