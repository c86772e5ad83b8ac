/*
 * Shows step progress as a ring split into one arc per step, with a centred label showing the
 * current and total step counts. The Grid stacks a Skia canvas under the label. Changing
 * TotalSteps or CurrentStep updates the label text and colour and requests a repaint. The paint
 * handler then draws one arc per step, colouring those up to CurrentStep with EnabledColor and the
 * rest with DisabledColor. The font, size and style properties are passed on to the label through
 * their change callbacks. In right-to-left layouts the canvas is mirrored so the arcs fill in the
 * other direction, and the label shows its numbers in reverse order.
 */
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class CircleProgressBar : Grid
    {
        private const string AUTOMATION_ID = nameof(CircleProgressBar);

        #region CircleSteps : BindableProperty
        /// <summary>
        /// TotalSteps and CurrentStep share one change callback, which refreshes the label and
        /// redraws the ring.
        /// </summary>
        public static readonly BindableProperty TotalStepsProperty =
            BindableProperty.Create("TotalSteps",
                                    typeof(int),
                                    typeof(CircleProgressBar),
                                    0,
                                    BindingMode.OneWay,
                                    null,
                                    OnStepsPropertyChanged);
        #endregion

        #region CircleCurrentStep : BindableProperty
        public static readonly BindableProperty CurrentStepProperty =
            BindableProperty.Create("CurrentStep",
                                    typeof(int),
                                    typeof(CircleProgressBar),
                                    0,
                                    BindingMode.OneWay,
                                    null,
                                    OnStepsPropertyChanged);
        #endregion

        #region FontFamily : BindableProperty
        public new static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create("FontFamily",
                                    typeof(string),
                                    typeof(CircleProgressBar),
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: OnFontFamilyPropertyChanged);
        #endregion

        #region FontSize : BindableProperty
        public new static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create("FontSize",
                                    typeof(int),
                                    typeof(CircleProgressBar),
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: OnFontSizePropertyChanged);
        #endregion

        #region TextStyle : BindableProperty
        public new static readonly BindableProperty TextStyleProperty =
            BindableProperty.Create("TextStyle",
                typeof(Style),
                typeof(CircleProgressBar),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: OnTextStylePropertyChanged);
        #endregion

        #region EnabledColor : BindableProperty
        /// <summary>
        /// Used both for the arcs up to CurrentStep and for the label text colour.
        /// </summary>
        public static readonly BindableProperty EnabledColorProperty =
            BindableProperty.Create("EnabledColor",
                                    typeof(Color),
                                    typeof(CircleProgressBar),
                                    defaultValue: new Color(),
                                    BindingMode.OneWay);
        #endregion

        #region DisabledColor : BindableProperty
        public static readonly BindableProperty DisabledColorProperty =
            BindableProperty.Create("DisabledColor",
                                    typeof(Color),
                                    typeof(CircleProgressBar),
                                    defaultValue: new Color(),
                                    BindingMode.OneWay);
        #endregion

        #region BorderWidth : BindableProperty
        public static readonly BindableProperty BorderWidthProperty =
            BindableProperty.Create("BorderWidth",
                                    typeof(int),
                                    typeof(CircleProgressBar),
                                    defaultValue: 0,
                                    BindingMode.OneWay);
        #endregion

        #region Properties
        public int TotalSteps
        {
            get => (int)GetValue(TotalStepsProperty);
            set => SetValue(TotalStepsProperty, value);
        }

        public int CurrentStep
        {
            get => (int)GetValue(CurrentStepProperty);
            set => SetValue(CurrentStepProperty, value);
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        public Style TextStyle
        {
            get => (Style)GetValue(TextStyleProperty);
            set => SetValue(TextStyleProperty, value);
        }

        public int FontSize
        {
            get => (int)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public Color EnabledColor
        {
            get => (Color)GetValue(EnabledColorProperty);
            set => SetValue(EnabledColorProperty, value);
        }

        public Color DisabledColor
        {
            get => (Color)GetValue(DisabledColorProperty);
            set => SetValue(DisabledColorProperty, value);
        }

        public int BorderWidth
        {
            get => (int)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }
        #endregion

        #region Fields
        private const int circleDegress = 360;
        /// <summary>
        /// Half of the gap left between neighbouring arcs, in degrees. Each gap is twice this, 5
        /// degrees.
        /// </summary>
        private const float circleSpaceLength = 2.5f;

        private readonly SKCanvasView sKCanvasView;
        private readonly Label progressTitle;

        #endregion

        #region Constructor
        public CircleProgressBar()
        {
            HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.Center;

            AutomationId = AUTOMATION_ID;

            // HeightRequest and WidthRequest default to -1 in Xamarin.Forms, so a size not set
            // before construction becomes 60.
            if (HeightRequest <= 0)
            {
                HeightRequest = 60;
            }

            if (WidthRequest <= 0)
            {
                WidthRequest = 60;
            }

            sKCanvasView = new SKCanvasView();

            // The label copies FontSize and FontFamily as they are at construction. Later changes
            // reach it through OnFontSizePropertyChanged and OnFontFamilyPropertyChanged.
            progressTitle = new Label()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = FontSize,
                FontFamily = FontFamily
            };

            if (FlowDirectionHelper.Instance.IsRightToLeft)
            {
                // Only the canvas is mirrored, so the ring fills the other way while the label
                // text stays readable.
                sKCanvasView.RotationY = 180;
            }

            Children.Add(sKCanvasView);
            Children.Add(progressTitle);

            // The handler is detached again in the finalizer below.
            sKCanvasView.PaintSurface += OnPaintSurface;
        }

        ~CircleProgressBar()
        {
            sKCanvasView.PaintSurface -= OnPaintSurface;
        }
        #endregion

        #region Event Handlers
        private static void OnStepsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var currentBar = bindable as CircleProgressBar;

            // The label shows the steps only when both values are positive. While either is zero,
            // the label is cleared; the ring is redrawn in every case. The label
            // colour is also set only here, so changing EnabledColor alone does not recolour it.
            if (currentBar.TotalSteps > 0 && currentBar.CurrentStep > 0)
            {
                // For current 2 of total 5, a right-to-left layout shows "5\2", while
                // left-to-right shows "2/5".
                if (FlowDirectionHelper.Instance.Direction == FlowDirection.RightToLeft)
                {
                    (bindable as CircleProgressBar).progressTitle.Text = $"{currentBar.TotalSteps}\\{currentBar.CurrentStep}";
                }
                else
                {
                    (bindable as CircleProgressBar).progressTitle.Text = $"{currentBar.CurrentStep}/{currentBar.TotalSteps}";
                }

                (bindable as CircleProgressBar).progressTitle.TextColor = currentBar.EnabledColor;
            }
            else
            {
                currentBar.progressTitle.Text = string.Empty;
            }

            // The surface is redrawn whether or not the label was cleared, so the ring reflects
            // every step change.
            currentBar.sKCanvasView.InvalidateSurface();
        }

        private static void OnFontFamilyPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var currentBar = bindable as CircleProgressBar;

            if (currentBar.progressTitle != null)
            {
                currentBar.progressTitle.FontFamily = newValue as string;
            }
        }

        private static void OnFontSizePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var currentBar = bindable as CircleProgressBar;

            if (currentBar.progressTitle != null)
            {
                currentBar.progressTitle.FontSize = (int)newValue;
            }
        }

        private static void OnTextStylePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as CircleProgressBar).progressTitle.Style = newValue as Style;
        }
        #endregion

        #region SKCanvasView Event Handlers
        private void OnPaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKCanvas canvas = e.Surface.Canvas;
            // DeviceClipBounds is in integer pixels, so the divisions below are integer divisions.
            var height = canvas.DeviceClipBounds.Height;
            var width = canvas.DeviceClipBounds.Width;

            canvas.Clear();

            // The ring is sized from the height only and centred horizontally. Height 60 gives
            // radius 20 and stroke width 5; height 100 gives radius 33 (integer division) and
            // stroke width 8.25.
            float canvasCircleRadius = height / 3;
            float strokeWidth = (canvasCircleRadius) / 4f;

            SKRect rect = new SKRect((width / 2) - canvasCircleRadius, (height / 2) - canvasCircleRadius, (width / 2) + canvasCircleRadius, (height / 2) + canvasCircleRadius);

            DrawCircleBar(canvas, rect, strokeWidth);
        }

        private void DrawCircleBar(SKCanvas canvas, SKRect rect, float strokeWidth)
        {
            // -90 degrees is the top in Skia's clockwise angles. The first arc starts half a gap
            // (2.5 degrees) after the top, so the gaps centre on the step boundaries.
            float startAngle = -(90 - 2.5f);

            float circleFragmentLength = GetCircleFragmentLength();

            // With TotalSteps 0 the loop body never runs and nothing is drawn.
            for (int i = 1; i <= TotalSteps; i++)
            {
                using (var path = new SKPath())
                {
                    path.AddArc(rect, startAngle, circleFragmentLength);

                    // Arcs with index up to CurrentStep get the enabled colour. A CurrentStep of 0
                    // leaves every arc disabled, and a value above TotalSteps enables all of them.
                    using (var currentPaint = (i <= CurrentStep ? GetColoredSKPaint(strokeWidth, EnabledColor.ToSKColor()) : GetColoredSKPaint(strokeWidth, DisabledColor.ToSKColor())))
                    {
                        canvas.DrawPath(path, currentPaint);

                        // Each arc's start moves by a full step of 360/N degrees. With N = 4, the
                        // arcs span -87.5 to -2.5, 2.5 to 87.5, and so on, leaving 5-degree gaps
                        // at top, right, bottom and left.
                        startAngle += (float)circleDegress / TotalSteps;
                    }
                }
            }
        }
        #endregion

        #region Private Methods
        private float GetCircleFragmentLength()
        {
            float singleSpaceLength = circleSpaceLength * 2;
            // This works out to 360/N minus 5 degrees, so N = 4 gives 85 degrees per arc. The
            // arithmetic is float, so N = 0 raises no exception, and the result goes unused
            // because the draw loop does not run.
            float fragment = (circleDegress - singleSpaceLength * TotalSteps) / TotalSteps;

            return fragment;
        }

        private SKPaint GetColoredSKPaint(float strokeWidth, SKColor color)
        {
            // A new paint is made for each arc. The caller disposes it through its using block.
            return new SKPaint()
            {
                Color = color,
                Style = SKPaintStyle.Stroke,
                StrokeWidth = strokeWidth,
                IsAntialias = true
            };
        }
        #endregion
    }
}
