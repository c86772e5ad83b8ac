/*
 * Renders HtmlLabel text as Android spanned text with list support. Before Html.FromHtml runs in
 * legacy mode, ul, ol and li tags in any letter case are renamed to ULC, OLC and LIC.
 * ListTagHandler receives those names and writes the bullets, numbers and line breaks itself. The
 * text is rendered again when the element attaches and whenever Text changes.
 */
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Content;
using GalroNex.Pantheon.Common.Components;
using Android.Text;
using GalroNex.Pantheon.Droid.Utils;

namespace GalroNex.Pantheon.Droid.Renderers
{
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

        private void UpdateTextOnControl()
		{
            if (Control == null)
                return;

			if (Element is HtmlLabel htmlLabel)
			{
				// Raw CR and LF characters are removed, so line breaks come only from the markup
				// and from EnsureNewLine. A new handler is made on each call, so list counters
				// always start empty.
				Control.TextFormatted = Html.FromHtml((htmlLabel.Text ?? string.Empty).ReplaceTag(_tagUlRegex, "ULC")
                        ?.ReplaceTag(_tagOlRegex, "OLC")
                        ?.ReplaceTag(_tagLiRegex, "LIC")
                        ?.Replace("\n", "")
                        ?.Replace("\r", ""), FromHtmlOptions.ModeLegacy, null, new ListTagHandler());
			}

		}

		private class ListTagHandler : Java.Lang.Object, Html.ITagHandler
		{
			// -1 marks an unordered list; otherwise the next item number.
			private readonly System.Collections.Generic.Stack<int> _counters = new System.Collections.Generic.Stack<int>();

			public void HandleTag(bool opening, string tag, IEditable output, Org.Xml.Sax.IXMLReader xmlReader)
			{
				switch (tag?.ToUpperInvariant())
				{
					case "ULC":
					case "OLC":
						if (opening)
							_counters.Push(tag.ToUpperInvariant() == "OLC" ? 1 : -1);
						else if (_counters.Count > 0)
							_counters.Pop();
						EnsureNewLine(output);
						break;
					case "LIC":
						EnsureNewLine(output);
						if (opening)
						{
							// For <ol><li>a<li>b the stack holds 1, so "1. " is written and 2
							// pushed, then "2. " is written and 3 pushed. A nested unordered list
							// pushes -1, and its pop restores the outer counter. An item outside
							// any list gets a bullet.
							if (_counters.Count > 0 && _counters.Peek() > 0)
							{
								var number = _counters.Pop();
								output.Append(new Java.Lang.String(number + ". "));
								_counters.Push(number + 1);
							}
							else
							{
								output.Append(new Java.Lang.String("\u2022 "));
							}
						}
						break;
				}
			}

			private static void EnsureNewLine(IEditable output)
			{
				if (output.Length() > 0 && output.CharAt(output.Length() - 1) != '\n')
					output.Append(new Java.Lang.String("\n"));
			}
		}
	}
}
