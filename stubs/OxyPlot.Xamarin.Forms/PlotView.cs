// Stand-in for OxyPlot.Xamarin.Forms' PlotView (not served by any registry here): only the members this app calls.
using Xamarin.Forms;

namespace OxyPlot.Xamarin.Forms
{
    /// <summary>
    /// A plain Forms view holding the plot model it shows and the controller that handles its
    /// touches; nothing is drawn.
    /// </summary>
    public class PlotView : View
    {
        public static readonly BindableProperty ModelProperty =
            BindableProperty.Create(nameof(Model), typeof(PlotModel), typeof(PlotView), null);

        public static readonly BindableProperty ControllerProperty =
            BindableProperty.Create(nameof(Controller), typeof(IPlotController), typeof(PlotView), null);

        public PlotModel Model
        {
            get => (PlotModel)GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }

        public IPlotController Controller
        {
            get => (IPlotController)GetValue(ControllerProperty);
            set => SetValue(ControllerProperty, value);
        }
    }
}
