/*
 * Turns on Android uniform text auto-sizing for a ScalableLabel, so its text shrinks to fit the
 * label. The size range runs from AUTO_SIZE_MAX_TEXT_SIZE up to the label's MaxFontSize, in sp
 * units, in steps of AUTO_SIZE_STEP_GRANULARITY.
 */
using GalroNex.Pantheon.Common.Components;
using Android.Content;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace GalroNex.Pantheon.Droid.Renderers
{
  public class ScalableLabelRenderer : LabelRenderer
  {
    private ScalableLabel _scalableLabel;
    private const int AUTO_SIZE_MAX_TEXT_SIZE = 1;
    private const int AUTO_SIZE_STEP_GRANULARITY = 1;

    public ScalableLabelRenderer(Context context) : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Label> args)
    {
      base.OnElementChanged(args);

      if (Control != null)
      {
        _scalableLabel = args.NewElement as ScalableLabel;

        // The first argument is the lower bound of the range and the second is the upper bound,
        // both interpreted in scaled pixels.
        Control.SetAutoSizeTextTypeUniformWithConfiguration(AUTO_SIZE_MAX_TEXT_SIZE, _scalableLabel.MaxFontSize, AUTO_SIZE_STEP_GRANULARITY, Android.Util.ComplexUnitType.Sp);
      }
    }
  }
}
