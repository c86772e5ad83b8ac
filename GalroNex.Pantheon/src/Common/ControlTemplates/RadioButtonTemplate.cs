using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace GalroNex.Pantheon.Common.ControlTemplates
{
    /// <summary>
    /// The look of a radio button: a ring, filled while the button is checked, before its content.
    /// </summary>
    public class RadioButtonTemplate : StackLayout
    {
        public RadioButtonTemplate()
        {
            Orientation = StackOrientation.Horizontal;

            var ring = new Ellipse { WidthRequest = 20, HeightRequest = 20, StrokeThickness = 2, Stroke = Brush.Gray };

            var dot = new Ellipse { WidthRequest = 10, HeightRequest = 10, Fill = Brush.Gray, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            dot.SetBinding(IsVisibleProperty, new Binding(nameof(RadioButton.IsChecked), source: RelativeBindingSource.TemplatedParent));

            Children.Add(new Grid { VerticalOptions = LayoutOptions.Center, Children = { ring, dot } });
            Children.Add(new ContentPresenter { VerticalOptions = LayoutOptions.Center });
        }
    }
}
