/*
 * Renders MaskedEntry as a fixed-length field drawn as a row of gray underline segments, one per
 * allowed character. When attached, it caps input at the element's Length, styles the native
 * EditText and draws the segments as its background. Width and height changes redraw the segments.
 * Once the text holds exactly Length characters, the element is unfocused.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Text;
using Android.Widget;
using GalroNex.Pantheon.Common.Components;
using System.ComponentModel;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using GalroNex.Pantheon.Droid.Renderers;
using Path = Android.Graphics.Path;
using TextChangedEventArgs = Xamarin.Forms.TextChangedEventArgs;

[assembly: ExportRenderer(typeof(MaskedEntry), typeof(MaskedEntryRenderer))]

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class MaskedEntryRenderer : EntryRenderer
    {
        public MaskedEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                Element.TextChanged -= Element_TextChanged;

            }

            if (e.NewElement != null)
            {
                if (Control != null)
                {
                    var nativeView = Control;

                    var maskedEntry = Element as MaskedEntry;
                    // The length filter blocks input past Length, so the check in
                    // Element_TextChanged only matches when the field is exactly full.
                    nativeView.SetFilters(new IInputFilter[]
                    {
                        new InputFilterLengthFilter(maskedEntry.Length)
                    });

                    Control.SetPadding(0, 0, 0, 15);
                    Control.SetHighlightColor(Android.Graphics.Color.LightGray);
                    Control.SetHintTextColor(Android.Graphics.Color.LightGray);
                    Control.SetBackgroundColor(Android.Graphics.Color.White);

                    RecalculateSizes(nativeView, maskedEntry);
                }

                Element.TextChanged += Element_TextChanged;
            }
        }

        /// <summary>
        /// Draws Length horizontal segments at y 90. Each is fontSize wide, the gap between them is
        /// 0.9 × CharacterSpacing, and the first starts at half the spacing. Example: Length 3,
        /// font 20 and spacing 10 give segments 5–25, 34–54 and 63–83.
        /// </summary>
        private void RecalculateSizes(EditText nativeEditText, MaskedEntry maskedEntry)
        {
            var instanceHeight = 90;
            var fontSize = (float)maskedEntry.FontSize;
            var characterSpacing = (float)(maskedEntry.CharacterSpacing * 0.9);
            var instancePadding = (float)(maskedEntry.CharacterSpacing / 2);

            using (Path path = new Path())
            {
                for (int i = 0; i < maskedEntry.Length; i++)
                {
                    path.MoveTo(instancePadding, instanceHeight);

                    instancePadding += fontSize;
                    path.LineTo(instancePadding, instanceHeight);
                    instancePadding += characterSpacing;
                }
                path.Close();
                // PathShape scales the path from a reference box of the element's width by 100 to
                // the drawable's actual bounds.
                var shapeDrawable = new ShapeDrawable(new PathShape(path, (float)maskedEntry.Width, 100));

                shapeDrawable.Paint.Color = Xamarin.Forms.Color.Gray.ToAndroid();
                shapeDrawable.Paint.SetStyle(Paint.Style.Stroke);

                nativeEditText.Background = shapeDrawable;
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // The segments are redrawn whenever Width or Height changes, so they follow the
            // element's laid-out size.
            if (e.PropertyName == "Height" || e.PropertyName == "Width")
            {
                var element = sender as MaskedEntry;
                RecalculateSizes(Control, element);
            }
        }

        private void Element_TextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = sender as MaskedEntry;

            // A full field drops focus as soon as its last character is entered. Shorter text or
            // null leaves focus where it is.
            if (e.NewTextValue != null && e.NewTextValue.Length == entry.Length)
            {
                entry.Unfocus();
            }
        }
    }
}
