/*
 * Registers the Android renderer for BorderlessEditor. Once the base renderer has built the native
 * editor, it makes the editor's background transparent and removes all of its padding.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using GalroNex.Pantheon.Droid.Renderers;

[assembly: ExportRenderer(typeof(BorderlessEditor), typeof(BorderlessEditorRenderer))]

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class BorderlessEditorRenderer : EditorRenderer
    {        
        public BorderlessEditorRenderer(Context context) :
            base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            // Both calls are null-conditional because Control may not exist yet. Setting a
            // background color replaces the native EditText's default background drawable with a
            // plain transparent one.
            Control?.SetBackgroundColor(Android.Graphics.Color.Transparent);
            Control?.SetPadding(0, 0, 0, 0);
        }     
    }
}
