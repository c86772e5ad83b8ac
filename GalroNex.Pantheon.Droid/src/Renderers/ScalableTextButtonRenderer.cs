/*
 * Shrinks a ScalableTextButton's font whenever its measured text is wider than the button's width
 * minus horizontal padding, and re-checks on every SizeChanged. The new size scales the current
 * size by the ratio of available to measured width, rounded down. It is raised to MinTextFontSize
 * when that value is set and larger. The font is never enlarged again here.
 */
using System;
using Android.Views;
using Android.Widget;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ButtonRenderer = Xamarin.Forms.Platform.Android.ButtonRenderer;

namespace GalroNex.Pantheon.Droid.Renderers
{
  public class ScalableTextButtonRenderer : ButtonRenderer
  {
    public ScalableTextButtonRenderer(Android.Content.Context context) : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> args)
    {
      base.OnElementChanged(args);

      // Unsubscribing the old element stops a detached button from driving this renderer's
      // resizing.
      if (args.OldElement != null)
        args.OldElement.SizeChanged -= Element_SizeChanged;

      if (args.NewElement != null)
        args.NewElement.SizeChanged += Element_SizeChanged;
    }

    private void Element_SizeChanged(object sender, EventArgs e)
    {
      if (Control != null && Element != null && Control.Text != null)
      {
        var element = Element as ScalableTextButton;

        var availableWidth = Element.Width - Element.Padding.Left - Element.Padding.Right;
        // Since xf Button Control is not the same as Element when setting fontsize, use the Element to calculated the available font.
        var calculatedWidth = CalculateWidth(Control);

        if (availableWidth < calculatedWidth)
        {
          var currentFontSize = Element.FontSize;
          // For example, with an available width of 100, a measured width of 125 and a font of 20,
          // floor(100 * 20 / 125) gives 16. With MinTextFontSize at 18, the font becomes 18
          // instead.
          var sizeAdjustedBasedOnWidth = (float) Math.Floor(availableWidth * currentFontSize / calculatedWidth);

          if (element.MinTextFontSize != null)
          {
            if (element.MinTextFontSize > sizeAdjustedBasedOnWidth)
            {
              Element.FontSize = (float) element.MinTextFontSize;
              return;
            }
          }

          Element.FontSize = sizeAdjustedBasedOnWidth;
        }
      }
    }

    public double CalculateWidth(Android.Widget.Button button)
    {
      var textBounds = new Android.Graphics.Rect();
      var text = button.Text;
      button.Paint.GetTextBounds(text, 0, text.Length, textBounds);

      // The text's pixel width is divided by ScaledDensity, so it can be compared with the
      // element's width, which is not in pixels.
      return textBounds.Width() / this.Resources.DisplayMetrics.ScaledDensity;
    }
  }
}
