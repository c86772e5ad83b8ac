/*
 * Looks up the Android native views behind Xamarin.Forms elements to measure position on a page,
 * text size and keyboard overlap. Pixel values are divided by display density, so results are in
 * device-independent units. A missing renderer, page or density gives zero.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using AView = Android.Views.View;

namespace GalroNex.Pantheon.Droid.Services;

public class ViewPositionService : IViewPositionService
{
	public Point GetLocationOnScreen(VisualElement visualElement)
	{
		// Subtracting the page's screen offset gives a point relative to the page. Example: view
		// at (300, 600) px, page at (0, 150), density 3 gives (100, 150).
		var parentPage = GetParentPage(visualElement);
		var view = Platform.GetRenderer(visualElement)?.View;

		if (parentPage is null || view is null)
			return Point.Zero;

		var parentPosition = new int[2];
		parentPage.GetLocationOnScreen(parentPosition);
			
		if (view.Context?.Resources?.DisplayMetrics?.Density is float density)
		{
			var viewPosition = new int[2];
			view.GetLocationOnScreen(viewPosition);
			return new Point((viewPosition[0] - parentPosition[0]) / density, (viewPosition[1] - parentPosition[1]) / density);
		}

		return Point.Zero;
	}

	public Xamarin.Forms.Size GetTextSize(string text, double fontSize, double height = 0, double width = 0, string fontName = null)
	{
		TextView textView = new TextView(Application.Context)
		{
			Typeface = fontName is not null ? Android.Graphics.Typeface.Create(fontName, Android.Graphics.TypefaceStyle.Normal) : Android.Graphics.Typeface.Default,
			BreakStrategy = Android.Text.BreakStrategy.Simple
		};
		textView.SetText(text, TextView.BufferType.Normal);
		textView.SetTextSize(Android.Util.ComplexUnitType.Sp, (float)fontSize * 1.1f); // This hack is necessary to make the measure close to the real value
		// A positive width wraps the text and computes its height; otherwise CalculateWidth is
		// given height.
		return width > 0 ? CalculateHeight(textView, (int)width) : CalculateWidth(textView, (int)height);
	}

	public (bool overlapped, double size) CheckKeyboardOverlapped(VisualElement visualElement)
	{
		var view = Platform.GetRenderer(visualElement)?.View;
		if (view?.Context?.Resources?.DisplayMetrics?.Density is float density)
		{
			var rect = new Android.Graphics.Rect();
			// Pixels between the visible bottom and the full height count as covered. Example: 900
			// px tall, visible bottom 600, density 3 gives (true, 100).
			view.GetLocalVisibleRect(rect);
			var size = (view.Height - rect.Bottom) / density;
			return (size > 0, size);
		}
		return (false, 0);
	}

	private AView GetParentPage(Element element)
	{
		// Walks up Parent links until a Page or the root is reached.
		while (element is not null && element is not Page)
		{
			element = element.Parent;
		}
		return element is Page page ? Platform.GetRenderer(page)?.View : null;
	}

	private Xamarin.Forms.Size CalculateWidth(TextView textView, int initialSize)
	{
		if (Application.Context?.Resources?.DisplayMetrics?.Density is float density)
		{
			var height = ViewGroup.LayoutParams.WrapContent;
			var width = AView.MeasureSpec.MakeMeasureSpec((int)(initialSize * density), MeasureSpecMode.AtMost);
			// The spec from initialSize is passed as the height argument and WrapContent as width,
			// and initialSize is scaled from device-independent units to pixels.
			textView.Measure(height, width);
			return new Xamarin.Forms.Size(textView.MeasuredWidth / density, textView.MeasuredHeight / density);
		}
		return Xamarin.Forms.Size.Zero;
	}

	private Xamarin.Forms.Size CalculateHeight(TextView textView, int initialSize)
	{
		if (Application.Context?.Resources?.DisplayMetrics?.Density is float density)
		{
			// An unspecified spec lays out text without line breaks on one line, giving one line's
			// height. LineCount after wrapping multiplies it. Example: 48 px line, 3 lines,
			// density 3 gives 48.
			textView.Measure(0, 0);
			var measuredLineHeight = textView.MeasuredHeight;
			var width = AView.MeasureSpec.MakeMeasureSpec((int)(initialSize * density), MeasureSpecMode.AtMost);
			var height = ViewGroup.LayoutParams.WrapContent;
			textView.Measure(width, height);
			return new Xamarin.Forms.Size(textView.MeasuredWidth / density, textView.LineCount * measuredLineHeight / density);
		}
		return Xamarin.Forms.Size.Zero;
	}
}
