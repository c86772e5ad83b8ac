using Android.Content;
using Android.Views;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms.Platform.Android;

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class CustomScrollViewRenderer : ScrollViewRenderer 
    {
        public CustomScrollViewRenderer(Context context) : base(context)
        {
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // Element can be null when scrolling - OnInterceptTouchEvent appears to 
            // be called after the ScrollView is disposed when navigating back

            if (Element is CustomScrollView customScrollView && customScrollView.CanScroll)
            {
                var handled = base.OnInterceptTouchEvent(ev);

                // If children like graphs aren't handling the swipe, this view can
                if (!handled)
                {
                    // Feeds the event to this view's own touch handling so scrolling still works
                    // when no child takes the gesture, while the result stays unchanged.
                    this.OnTouchEvent(ev);
                }

                return handled;
            }

            return false;
        }

        public override bool OnTouchEvent(MotionEvent ev)
        {
            // Refusing here as well stops the view from scrolling itself when CanScroll is false
            // or the element is gone.
            if (Element is CustomScrollView csv && csv.CanScroll)
            {
                return base.OnTouchEvent(ev);
            }

            return false;
        }
    }
}
