using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages.Picker.ItemTemplates
{
    /// <summary>
    /// A picker row: tapping it sends its item to the page's ItemSelectedCommand.
    /// </summary>
    public class ClickableGridItemTemplate : Grid
    {
        public ClickableGridItemTemplate()
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(BasePickerPage.ItemSelectedCommand),
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(ContentPage))));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            GestureRecognizers.Add(tap);
        }
    }
}
