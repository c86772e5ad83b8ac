// A tap on an OxyPlot chart, used by DeviceUsageChartView: what the tap hit goes to a command.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using OxyPlot;

namespace GalroNex.Pantheon.Common.Utils
{
    /// <summary>
    /// Touch manipulator that, when the touch ends, hit-tests the plot at the touch point and
    /// executes the command with the results (empty when nothing was hit).
    /// </summary>
    public class ChartTapTouchManipulator : TouchManipulator
    {
        private const double HitTolerance = 10;

        private readonly ICommand _command;

        private ScreenPoint _position;

        public ChartTapTouchManipulator(IView view, ICommand command) : base(view as IPlotView)
        {
            _command = command;
        }

        public override void Started(OxyTouchEventArgs e)
        {
            _position = e.Position;
            base.Started(e);
        }

        public override void Completed(OxyTouchEventArgs e)
        {
            base.Completed(e);

            var results = PlotView?.ActualModel?.HitTest(new HitTestArguments(_position, HitTolerance)).ToList() ?? new List<HitTestResult>();
            if (_command != null && _command.CanExecute(results))
            {
                _command.Execute(results);
            }
        }
    }
}
