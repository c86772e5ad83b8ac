using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Content;
using GalroNex.Pantheon.Common.Components;
using Android.Text;
using GalroNex.Pantheon.Droid.Utils;

namespace GalroNex.Pantheon.Droid.Renderers
{
    /// <summary>
    /// Renders the label's Text as legacy-mode Android HTML after it renames list tags and strips
    /// line breaks.
    /// </summary>
    public class HtmlLabelRenderer : LabelRenderer
	{
		private const string _tagUlRegex = "[uU][lL]";
		private const string _tagOlRegex = "[oO][lL]";
		private const string _tagLiRegex = "[lL][iI]";

		public HtmlLabelRenderer(Context context)
            : base(context)
		{
			
		}

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (e?.NewElement != null)
            {
                UpdateTextOnControl();
            }
        }


        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Label.TextProperty.PropertyName)
                UpdateTextOnControl();
        }

        /// <summary>
        /// Returns early when there is no native control, which happens before the renderer creates
        /// one.
        /// </summary>
        private void UpdateTextOnControl()
		{
            if (Control == null)
                return;

			if (Element is HtmlLabel htmlLabel)
			{
				// ul, ol and li are renamed to ULC, OLC and LIC in any letter case, so the legacy
				// parser treats them as custom tags. CR and LF are removed because HTML uses tags,
				// not raw newlines, for breaks. Null text becomes an empty string.
				Control.TextFormatted = Html.FromHtml((htmlLabel.Text ?? string.Empty).ReplaceTag(_tagUlRegex, "ULC")
                        ?.ReplaceTag(_tagOlRegex, "OLC")
                        ?.ReplaceTag(_tagLiRegex, "LIC")
                        ?.Replace("\n", "")
                        ?.Replace("\r", ""), FromHtmlOptions.ModeLegacy);
			}

		}
	}
}
