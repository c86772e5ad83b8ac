/*
 * Grid item template that exposes a bindable IAsyncCommand, so a parent view can bind the command
 * for the near-me selection.
 */
namespace GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates
{
    using GalroNex.Pantheon.Models.Models.Centres;
    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.Forms;

    public sealed partial class NearMeItemTemplate : Grid
    {
        /// <summary>
        /// Defaults to null and binds one way, so the template reads the command from its source
        /// but never writes it back.
        /// </summary>
        public static readonly BindableProperty OnNearBySelectedProperty = BindableProperty.Create(nameof(OnNearBySelected), typeof(IAsyncCommand),
        typeof(NearMeItemTemplate), null, BindingMode.OneWay);

        public NearMeItemTemplate()
        {
            // Loads the companion XAML layout; the template's children do not exist until this
            // runs.
            this.InitializeComponent();
        }

        public IAsyncCommand OnNearBySelected
        {
            get
            {
                // Returns null until a command is set or bound, so callers must check before
                // executing it.
                return (IAsyncCommand)this.GetValue(OnNearBySelectedProperty);
            }

            set
            {
                this.SetValue(OnNearBySelectedProperty, value);
            }
        }
    }
}
