/*
 * Receives custom tags from Android's HTML parser and routes list tags to the list builder. When a
 * list opens or closes, it replaces its builder with the one returned. Only the ULC and LIC tag
 * names are acted on; any other tag is ignored.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using System;
using Html = Android.Text.Html;

namespace GalroNex.Pantheon.Droid.Utils
{
    public class HtmlTagHandler : Java.Lang.Object, Html.ITagHandler
    {
        public const string TagUl = "ULC";
        public const string TagOl = "OLC";
        public const string TagLi = "LIC";
        HtmlListBuilder _htmlListBuilder = new HtmlListBuilder();

        public void HandleTag(bool opening, string tag,
            IEditable output, Org.Xml.Sax.IXMLReader xmlReader)
        {

            if (tag == TagLi)
            {
                _htmlListBuilder.AddListItem(opening, output);
            }
            else if (tag == TagUl)
            {
                if (opening)
                    _htmlListBuilder = _htmlListBuilder.StartList(output);
                else
                    _htmlListBuilder = _htmlListBuilder.CloseList(output);
            }
        }
    }
}
