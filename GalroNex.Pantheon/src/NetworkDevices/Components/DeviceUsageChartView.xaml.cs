/*
 * A Xamarin.Forms grid that draws usage data with OxyPlot, either as stacked vertical bars or as
 * area lines, and shows a tooltip for a tapped point. Setting ItemsSource rebuilds everything: the
 * tooltip is hidden, a new PlotModel with a category axis and a value axis is created, one series
 * is added per item, and the model is assigned to Chart. The touch-delta subscription is then
 * moved onto that model so that dragging hides the tooltip. Type and MaxX are only read when
 * ItemsSource changes, so they must be set before it. A tap reaches ExecuteChartItemTapCommand
 * through the controller built in the constructor, which fills and positions the tooltip.
 */
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using Newtonsoft.Json;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.NetworkDevices.Components
{
    public partial class DeviceUsageChartView : Grid
    {
        /// <summary>
        /// There is no change callback, so switching Type alone does not redraw; the chart kind is
        /// picked on the next ItemsSource change.
        /// </summary>
        public static readonly BindableProperty TypeProperty =
            BindableProperty.Create(
                nameof(Type),
                typeof(ChartType),
                typeof(DeviceUsageChartView),
                ChartType.VerticalBar,
                BindingMode.OneWay);

        /// <summary>
        /// Upper bound of the category axis and the basis of its initial zoom window; it has no
        /// change callback either.
        /// </summary>
        public static readonly BindableProperty MaxXProperty =
            BindableProperty.Create(
                nameof(MaxX),
                typeof(int),
                typeof(DeviceUsageChartView),
                0,
                BindingMode.OneWay);

        /// <summary>
        /// The only property with a change callback, so assigning it is what triggers a chart
        /// rebuild.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(
                nameof(ItemsSource),
                typeof(IEnumerable<ChartSerieItem>),
                typeof(DeviceUsageChartView),
                null,
                BindingMode.OneWay, null, ItemsSourcePropertyChanged);

        public DeviceUsageChartView()
        {
            InitializeComponent();
            CloseTooltipCommand = new Command(ExecuteCloseTooltipCommand);

            // The controller is set once here, while Chart.Model is replaced on every rebuild.
            CreateChartController();
        }

        /// <summary>
        /// Unhooks the handler from whichever model is current when the view is finalized.
        /// </summary>
        ~DeviceUsageChartView()
        {
            if (Chart?.Model != null)
                Chart.Model.TouchDelta -= Model_TouchDelta;
        }

        public ChartType Type
        {
            get { return (ChartType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        public int MaxX
        {
            get { return (int)GetValue(MaxXProperty); }
            set { SetValue(MaxXProperty, value); }
        }

        public IEnumerable<ChartSerieItem> ItemsSource
        {
            get { return (IEnumerable<ChartSerieItem>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public ICommand CloseTooltipCommand { get; }

        /// <summary>
        /// A null or empty new value leaves the previous chart on screen, and a Type other than
        /// VerticalBar or Area only hides the tooltip.
        /// </summary>
        private static void ItemsSourcePropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (newvalue is IEnumerable<ChartSerieItem> series && !series.IsNullOrEmpty())
            {
                var deviceUsageChartView = bindable as DeviceUsageChartView;
                if (deviceUsageChartView != null)
                {
                    // The tooltip is hidden first because its position refers to the old model's
                    // coordinates.
                    deviceUsageChartView.ExecuteCloseTooltipCommand(null);

                    if (deviceUsageChartView.Type == ChartType.VerticalBar)
                    {
                        deviceUsageChartView.CreateBarChart(series, deviceUsageChartView.MaxX);
                    }
                    else if (deviceUsageChartView.Type == ChartType.Area)
                    {
                        deviceUsageChartView.CreateAreaChart(series, deviceUsageChartView.MaxX);
                    }
                }
            }
        }

        private void CreateChartController()
        {
            var plotController = new PlotController();
            // Each touch down adds a ChartTapTouchManipulator, which hands its hit-test results to
            // ExecuteChartItemTapCommand.
            plotController.BindTouchDown(new DelegatePlotCommand<OxyTouchEventArgs>((view, controller, args) =>
            {
                controller.AddTouchManipulator(view, new ChartTapTouchManipulator(view, new Command<IEnumerable<HitTestResult>>(ExecuteChartItemTapCommand)), args);
            }));

            Chart.Controller = plotController;
        }

        private void ExecuteChartItemTapCommand(IEnumerable<HitTestResult> results)
        {
            // No hits means the tap landed on empty plot space, which closes any open tooltip.
            if (results.IsNullOrEmpty())
            {
                ExecuteCloseTooltipCommand(null);
                return;
            }

            // Only the first hit is shown, even when several series overlap the tapped point.
            var result = results.FirstOrDefault();
            if (result == null)
                return;

            SetLabelDetails(result);
            SetCategoryAndValueDetails(result);
            SetTooltipPosition(result);
        }

        /// <summary>
        /// Column series report FillColor, which is always set in CreateBarChart, while area series
        /// report ActualColor so that an automatically chosen color is still shown. The color is
        /// passed to FromHex through its string form.
        /// </summary>
        private void SetLabelDetails(HitTestResult result)
        {
            if (result.Element is ColumnSeries columnSeries)
            {
                LabelText.Text = $"{columnSeries.Title}:";
                LabelColor.Color = Xamarin.Forms.Color.FromHex(columnSeries.FillColor.ToString());
            }
            else if (result.Element is AreaSeries areaSeries)
            {
                LabelText.Text = $"{areaSeries.Title}:";
                LabelColor.Color = Xamarin.Forms.Color.FromHex(areaSeries.ActualColor.ToString());
            }
        }

        private void SetCategoryAndValueDetails(HitTestResult result)
        {
            if (result.Item is ColumnItem columnItem)
            {
                // Columns sit at Category - 1, so adding 1 to the index shows the original
                // category number.
                CategoryText.Text = (result.Index + 1).ToString();
                // The value is formatted with two decimals in the current culture, then trailing
                // zeros and the dot are trimmed; for example, 12.50 becomes "12.5" and 10.00
                // becomes "10".
                ValueText.Text = columnItem.Value.ToString("N", Translator.Instance.CurrentCultureInfo).TrimEnd('0').TrimEnd('.');
            }
            else if (result.Item is DataPoint dataPoint)
            {
                // Area points use X = Category - 1, so adding 1 restores the category.
                CategoryText.Text = (dataPoint.X + 1).ToString();
                ValueText.Text = dataPoint.Y.ToString("N", Translator.Instance.CurrentCultureInfo).TrimEnd('0').TrimEnd('.');
            }
        }

        private void SetTooltipPosition(HitTestResult result)
        {
            var position = new Point(result.NearestHitPoint.X, result.NearestHitPoint.Y);

            // The tooltip is measured against the room on the side it will open toward. A tap in
            // the left half of the plot area gets the distance to the right edge, and any other
            // tap gets the distance from the left.
            var measureWidth = (Chart.Model.PlotArea.Right / 2 > position.X) ? Chart.Model.PlotArea.Right - position.X : position.X;
            var request = Tooltip.Measure(measureWidth, Chart.Model.Height);

            var tooltipHeight = request.Request.Height;
            var tooltipWidth = request.Request.Width;
            var arrowOffset = (int)Arrow.HeightRequest / 2;

            // The tooltip opens to the right of the point when it fits before PlotArea.Right,
            // otherwise to its left, leaving half the arrow's height as a gap. With Right 300 and
            // width 120, a tap at X 100 gives 100 + offset, and a tap at X 250 gives 250 - 120 -
            // offset.
            var positionX = (Chart.Model.PlotArea.Right > position.X + tooltipWidth)
                ? position.X + arrowOffset
                : position.X - tooltipWidth - arrowOffset;

            // The tooltip opens below the point unless it would pass the bottom of the plot area,
            // in which case it is raised by its own height.
            var positionY = (Chart.Model.PlotArea.Bottom > position.Y + tooltipHeight)
                ? position.Y
                : position.Y - tooltipHeight;

            Tooltip.TranslationX = positionX;
            Tooltip.TranslationY = positionY;

            // The arrow sits on whichever tooltip edge faces the point, using the same fit tests
            // as the tooltip itself.
            Arrow.TranslationX = (Chart.Model.PlotArea.Right > position.X + tooltipWidth)
                ? -arrowOffset
                : tooltipWidth - arrowOffset;

            // The arrow is kept 3 units inside the tooltip's top edge, or inside its bottom edge
            // when the tooltip opens upward.
            Arrow.TranslationY = (Chart.Model.PlotArea.Bottom > position.Y + tooltipHeight)
                ? 3
                : tooltipHeight - (Arrow.HeightRequest + 3);

            Tooltip.IsVisible = true;
        }

        /// <summary>
        /// Used to pick a readable grid step. Values below 1 keep three decimals, and values below
        /// 10 round up to a whole number, so 4.2 gives 5. Larger values are rounded up and then
        /// snapped to hundreds, with a floor of 100: 13.2 gives 100 and 260 gives 300. Math.Round
        /// rounds halves to even, so 250 gives 200.
        /// </summary>
        private double RoundValueToNearst(double value)
        {
            if (value < 1)
                return Math.Round(value, 3);

            var roundedUp = Math.Ceiling(value);
            if (roundedUp < 10)
                return roundedUp;

            var round = Math.Round(roundedUp / 100);
            if (value > 0 && round == 0)
                round = 1;

            return round * 100;
        }

        private void CreateBarChart(IEnumerable<ChartSerieItem> items, int maxX)
        {
            // The Y range must fit the tallest stack, so values are summed by their position in
            // each series' Items rather than by Category. For series [3,5] and [2,1] the sums are
            // 5 and 6, so maxY is 6.
            var maxY = items
                .SelectMany(item => item.Items.Select((value, index) => new { value, index }))
                .GroupBy(item => item.index)
                .Max(a => a.Sum(e => e.value.Value));

            var chartModel = CreateChartModel(maxX, maxY);
            // CreateChartAxes always adds exactly one CategoryAxis, so this lookup finds it.
            var categoryAxis = chartModel.Axes.FirstOrDefault(f => f is CategoryAxis) as CategoryAxis;

            foreach (var item in items)
            {
                var series = new ColumnSeries
                {
                    IsStacked = true,
                    ColumnWidth = 40,
                    FillColor = OxyColor.FromRgb(item.Color.R, item.Color.G, item.Color.B),
                    StrokeColor = OxyColors.White,
                    Title = item.Label,
                };

                foreach (var dataItem in item.Items)
                {
                    // Axis labels come only from the first series; the other series are assumed to
                    // share its categories.
                    if (items.IndexOf(item) == 0)
                    {
                        categoryAxis.Labels.Add(dataItem.Category.ToString());
                    }

                    // Category 1 maps to column slot 0, matching the label added at the same
                    // position.
                    series.Items.Add(new ColumnItem(dataItem.Value, (int)dataItem.Category - 1));
                }


                chartModel.Series.Add(series);
            }

            // The new model replaces the previous one, and the touch handler is then moved onto
            // it.
            Chart.Model = chartModel;
            UpdateTouchSubscribtion();
        }

        private void CreateAreaChart(IEnumerable<ChartSerieItem> items, int maxX)
        {
            // Areas are not stacked, so the range only needs the single highest value across all
            // series.
            var maxY = items.Max(x => x.Items.Max(xx => xx.Value));
            var chartModel = CreateChartModel(maxX, maxY);
            var categoryAxis = chartModel.Axes.FirstOrDefault(f => f is CategoryAxis) as CategoryAxis;

            foreach (var item in items)
            {
                //one area series per labe
                var areaSeries = new AreaSeries
                {
                    Title = item.Label,
                    Color2 = OxyColors.Transparent,
                };

                // When the color is left unset, OxyPlot picks the area color, and the tooltip
                // reads it back through ActualColor.
                if (item.Color != default(System.Drawing.Color)) // default=> transparent
                    areaSeries.Color = OxyColor.FromRgb(item.Color.R, item.Color.G, item.Color.B);

                // Points are sorted by Category so the area is drawn left to right, and the first
                // series adds its labels in that sorted order.
                foreach (var dataItem in item.Items.OrderBy(o => o.Category))
                {
                    if (items.IndexOf(item) == 0) //retreive labels for first iteration
                    {
                        categoryAxis.Labels.Add(dataItem.Category.ToString());
                    }

                    // The X value is the zero-based category, which lines up with the category
                    // axis label indices.
                    areaSeries.Points.Add(new DataPoint(dataItem.Category - 1, dataItem.Value));
                }

                chartModel.Series.Add(areaSeries);
            }

            Chart.Model = chartModel;
            UpdateTouchSubscribtion();
        }

        private PlotModel CreateChartModel(int maxX, double maxY)
        {
            // The legend is drawn outside the plot below it, with symbols placed on the side that
            // matches the current text direction.
            var chartModel = new PlotModel
            {
                PlotType = PlotType.XY,
                LegendPosition = LegendPosition.BottomCenter,
                LegendOrientation = LegendOrientation.Vertical,
                LegendPlacement = LegendPlacement.Outside,
                Background = OxyColors.White,
                PlotAreaBackground = OxyColors.White,
                PlotAreaBorderColor = OxyColors.Transparent,
                IsLegendVisible = true,
                LegendSymbolPlacement = FlowDirectionHelper.Instance.IsRightToLeft ? LegendSymbolPlacement.Right : LegendSymbolPlacement.Left,
            };

            foreach (var axis in CreateChartAxes(maxX, maxY))
            {
                chartModel.Axes.Add(axis);
            }

            return chartModel;
        }

        private List<Axis> CreateChartAxes(int maxX, double maxY)
        {
            var axies = new List<Axis>();
            // The axis starts at -1 so the first category, at index 0, is not drawn against the
            // edge.
            var categoryAxis = new CategoryAxis //x
            {
                Position = AxisPosition.Bottom,
                MajorGridlineStyle = LineStyle.None,
                MinorGridlineStyle = LineStyle.None,
                AxislineStyle = LineStyle.Solid,
                AbsoluteMinimum = -1,
                AbsoluteMaximum = maxX,
                Minimum = -1,
                MajorStep = 1,
                MinorTickSize = 0,
                MajorTickSize = 0,
                FontSize = 10,
            };
            // Only about half the categories are visible at first; for maxX 30, the initial window
            // is -1 to 15, and the rest can be panned into view.
            categoryAxis.Zoom(-1, maxX / 2d);

            // Adds 5% headroom above the highest value so the top of a bar or area does not touch
            // the plot edge.
            // A chart with no usage still needs a non-empty range and a non-zero step.
            if (maxY <= 0)
                maxY = 1;
            var padding = maxY * 0.05d;
            var maximum = maxY + padding;
            // The value axis is fixed, because IsZoomEnabled is false, and starts at zero.
            var valueAxis = new LinearAxis() //y
            {
                Position = AxisPosition.Left,
                MajorGridlineStyle = LineStyle.Solid,
                MinorGridlineStyle = LineStyle.Solid,
                AxislineStyle = LineStyle.Solid,
                AbsoluteMinimum = 0,
                AbsoluteMaximum = maxY >= 1 ? Math.Ceiling(maximum) : Math.Round(maximum, 3),
                MinorTickSize = 0,
                MajorTickSize = 0,
                FontSize = 10,
                IsZoomEnabled = false,
                LabelFormatter = YAxisLabelFormatter,
            };


            // About eight steps are used for ranges of 1 or more and two steps for smaller ones. A
            // maxY of 37 gives a maximum of 39 and a step of 5. A maxY of 800 gives a maximum of
            // 840, a quotient of 105, and a step of 100. A maxY of 0.4 gives 0.42 and a step of
            // 0.21.
            valueAxis.MajorStep = RoundValueToNearst(valueAxis.AbsoluteMaximum / (maxY >= 1 ? 8 : 2));

            axies.Add(categoryAxis);
            axies.Add(valueAxis);

            return axies;
        }

        private string YAxisLabelFormatter(double input)
        {
            // The translated text is a template, and the formatted number is substituted into it
            // under the key "usage".
            var usageMb = Translator.Instance["ACCOUNT.NETWORK_DEVICES.USAGE_REPORT.USAGE_MB"];

            var userListTemplateData = new Dictionary<string, string>
            {
                { "usage", input.ToString("N", Translator.Instance.CurrentCultureInfo).TrimEnd('0').TrimEnd('.').ToString() }
            };

            return usageMb.Interpolate(userListTemplateData);
        }

        private void UpdateTouchSubscribtion()
        {
            // Removing before adding keeps a single subscription, even if this runs twice on the
            // same model.
            Chart.Model.TouchDelta -= Model_TouchDelta;
            Chart.Model.TouchDelta += Model_TouchDelta;
        }

        private void Model_TouchDelta(object sender, OxyTouchEventArgs e)
        {
            // Any drag on the plot hides the tooltip, because the point it refers to has moved.
            ExecuteCloseTooltipCommand(null);
        }

        /// <summary>
        /// The parameter is ignored, so this method serves both as the command action and as a
        /// direct call with null.
        /// </summary>
        private void ExecuteCloseTooltipCommand(object obj)
        {
            Tooltip.IsVisible = false;
        }
    }
}
