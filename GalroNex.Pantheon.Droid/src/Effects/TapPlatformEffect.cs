/*
 * Connects the shared TapEffect to an Android view. Raw touch events drive the effect's
 * TouchStarted and TouchEnded, a click runs the element's tap command with its parameter, and a
 * long click only ends the touch. OnAttached finds the first TapEffect on the element, gives it
 * the element, and installs the touch handler and both listeners; OnDetached clears them. The
 * effect's async calls are started without being awaited.
 */
using GalroNex.Pantheon.Common.Effects;
using Java.Lang;
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Console = System.Console;
using View = Android.Views.View;

namespace GalroNex.Pantheon.Droid.Effects
{
    /// <summary>
    /// Keeps all members through linking so the platform can still create the effect and call its
    /// overrides.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class TapPlatformEffect : PlatformEffect
    {
        /// <summary>
        /// Resolved on each use to the native control or, if there is none, the container.
        /// </summary>
        private global::Android.Views.View View => Control ?? Container;

        private TapEffect _tapEffect;

        protected override void OnAttached()
        {
            try
            {
                if (View == null || Element == null)
                    return;

                _tapEffect = Element.Effects.OfType<TapEffect>().FirstOrDefault();

                if (_tapEffect != null)
                    _tapEffect.Control = Element as VisualElement;

                View.Touch += OnTouch;

                View.Clickable = true;
                View.LongClickable = true;

                View.SetOnClickListener(new OnClickListener(Element));
                View.SetOnLongClickListener(new OnLongClickListener(_tapEffect));
            }
            catch (System.Exception ex)
            {
                // Failures are written to the console and not rethrown.
                Console.WriteLine("Cannot set touch effect. Error: {0}", ex.Message);
            }
        }

        protected override void OnDetached()
        {
            if (_tapEffect.Control == null)
            {
                return;
            }

            try
            {
                _tapEffect.Control = null;
                _tapEffect = null;

                if (View != null)
                {
                    View.Touch -= OnTouch;
                    View.SetOnClickListener(null);
                    View.SetOnLongClickListener(null);
                }
            }
            catch (ObjectDisposedException ex)
            {
                Console.WriteLine("Cannot dispose touch effect. Error: {0}", ex.Message);
            }
        }

        private void OnTouch(object sender, View.TouchEventArgs e)
        {
            // Down starts the pressed state, while Up, Cancel and any Move end it, so sliding a
            // finger ends the feedback even while it stays on the view.
            switch (e.Event.ActionMasked)
            {
                case MotionEventActions.Down:
                    _tapEffect.TouchStarted().FireAndForgetSafeAsync();
                    break;

                case MotionEventActions.Up:
                    _tapEffect.TouchEnded().FireAndForgetSafeAsync();
                    break;

                case MotionEventActions.Cancel:
                    _tapEffect.TouchEnded().FireAndForgetSafeAsync();
                    break;

                case MotionEventActions.Move:
                    _tapEffect.TouchEnded().FireAndForgetSafeAsync();
                    break;

                default:
                    break;
            }

            // Leaving the event unhandled lets the view go on to raise its click and long-click
            // callbacks.
            e.Handled = false;
        }
    }


    internal class OnLongClickListener
        : Java.Lang.Object, global::Android.Views.View.IOnLongClickListener
    {
        private readonly TapEffect _tapEffect;

        public OnLongClickListener(TapEffect tapEffect)
        {
            _tapEffect = tapEffect;
        }

        public bool OnLongClick(global::Android.Views.View v)
        {
            _tapEffect.TouchEnded().FireAndForgetSafeAsync();
            // Returning true consumes the long press, so Android does not also deliver a click and
            // the tap command does not run.
            return true;
        }
    }

    internal class OnClickListener
        : Java.Lang.Object, global::Android.Views.View.IOnClickListener
    {
        private readonly Element _element;

        public OnClickListener(Element element)
        {
            _element = element;
        }
        public void OnClick(global::Android.Views.View v)
        {
            // The command and parameter are read from the element at click time, so later changes
            // to the attached properties are picked up.
            var command = TapEffect.GetTapCommand(_element);
            var parameter = TapEffect.GetTapCommandParameter(_element);

            command.SafeExecute(parameter);
        }
    }
}
