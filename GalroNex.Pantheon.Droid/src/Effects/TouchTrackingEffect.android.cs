/*
 * Turns Android touch events on a view into TouchActionEventArgs for the shared
 * TouchTrackingEffect, one per pointer. Each event carries the pointer id, an action type, whether
 * the pointer is still in contact, and a position converted by _fromPixels. OnTouch builds a
 * screen position from the view's screen location plus the pointer's view coordinates. FireEvent
 * subtracts that location again, converts the result, and calls the library effect's OnTouchAction
 * with the Forms element. OnDetached removes the touch handler.
 */
using System;
using Android.Runtime;
using GalroNex.Pantheon.Common.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using View = Android.Views.View;

namespace GalroNex.Pantheon.Droid.Effects
{
    [Preserve(AllMembers = true)]
    public class TouchTrackingEffect : PlatformEffect
    {
        /// <summary>
        /// Reused buffer for GetLocationOnScreen, which writes x into index 0 and y into index 1,
        /// so no array is allocated per event.
        /// </summary>
        private readonly int[] _twoIntArray = new int[2];
        private View _view;
        private Element _formsElement;
        private GalroNex.Pantheon.Common.Effects.TouchTrackingEffect _libTouchEffect;
        private Func<double, double> _fromPixels;

        protected override void OnDetached()
        {
            if (_view != null)
            {
                _view.Touch -= OnTouch;
            }
        }

        private void OnTouch(object sender, View.TouchEventArgs args)
        {
            var view = sender as View;
            var motionEvent = args.Event;
            // ActionIndex names the pointer that went down or up; for Move it does not single out
            // one pointer, so that case walks every pointer instead.
            var pointerIndex = (int)(motionEvent.ActionIndex);
            var pointerId = motionEvent.GetPointerId(pointerIndex);

            view.GetLocationOnScreen(_twoIntArray);
            // Screen coordinates: a view at (100, 200) touched at (30, 40) within it gives (130,
            // 240).
            var pointerLocation = new Point(_twoIntArray[0] + motionEvent.GetX(pointerIndex),
                _twoIntArray[1] + motionEvent.GetY(pointerIndex));

            switch (motionEvent.ActionMasked)
            {
                case MotionEventActions.Down:
                case MotionEventActions.PointerDown:
                    FireEvent(this, pointerId, TouchActionType.Pressed, pointerLocation, true);
                    break;

                case MotionEventActions.Move:
                    // One move event carries all active pointers, so each pointer gets its own
                    // Moved event.
                    for (pointerIndex = 0; pointerIndex < motionEvent.PointerCount; pointerIndex++)
                    {
                        pointerId = motionEvent.GetPointerId(pointerIndex);

                        view.GetLocationOnScreen(_twoIntArray);
                        pointerLocation = new Point(_twoIntArray[0] + motionEvent.GetX(pointerIndex),
                                                    _twoIntArray[1] + motionEvent.GetY(pointerIndex));

                        FireEvent(this, pointerId, TouchActionType.Moved, pointerLocation, true);
                    }
                    break;

                case MotionEventActions.Up:
                case MotionEventActions.PointerUp:
                    // Press and move report the pointer as in contact, while release and cancel
                    // report it as lifted.
                    FireEvent(this, pointerId, TouchActionType.Released, pointerLocation, false);
                    break;

                case MotionEventActions.Cancel:
                    FireEvent(this, pointerId, TouchActionType.Cancelled, pointerLocation, false);
                    break;
            }
        }

        private void FireEvent(TouchTrackingEffect touchEffect, int id, TouchActionType actionType, Point pointerLocation, bool isInContact)
        {
            // Get the method to call for firing events
            Action<Element, TouchActionEventArgs> onTouchAction = touchEffect._libTouchEffect.OnTouchAction;

            // Get the location of the pointer within the view
            touchEffect._view.GetLocationOnScreen(_twoIntArray);
            // Subtracting the view's screen location turns the screen point back into view
            // coordinates: (130, 240) on a view at (100, 200) gives (30, 40) before conversion.
            var x = pointerLocation.X - _twoIntArray[0];
            var y = pointerLocation.Y - _twoIntArray[1];
            var point = new Point(_fromPixels(x), _fromPixels(y));

            // Call the method
            onTouchAction(touchEffect._formsElement, new TouchActionEventArgs(id, actionType, point, isInContact));
        }
    }
}
