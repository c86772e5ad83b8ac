/*
 * A Grid whose layout comes from its XAML markup and which exposes one bindable command, so a
 * parent can bind a command into it.
 */
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Common.Components.SearchWithSuggestions
{
    public partial class SuggestionsSearchTemplate : Grid
    {
        /// <summary>
        /// OneWay with a null default, so the value flows only from the binding source into this
        /// view.
        /// </summary>
        public static readonly BindableProperty OnSuggestionSelectedProperty =
            BindableProperty.Create(nameof(OnSuggestionSelected), typeof(System.Windows.Input.ICommand), typeof(SuggestionsSearchTemplate), null, BindingMode.OneWay);

        public SuggestionsSearchTemplate()
        {
            InitializeComponent();
        }

        public System.Windows.Input.ICommand OnSuggestionSelected
        {
            // Reads and writes go through the bindable property store rather than a field, so
            // bound values reach it.
            get => (System.Windows.Input.ICommand)GetValue(OnSuggestionSelectedProperty);
            set => SetValue(OnSuggestionSelectedProperty, value);
        }
    }
}
