/*
 * Trigger action that fades an element out and then collapses its height by chaining two named
 * animations on the same element.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Triggers
{
    public sealed class FadeTriggerAction : TriggerAction<VisualElement>
    {
        private const string FADE_OUT_ACTION = "FadeOutAction";
        private const string SCROLL_UP_ACTION = "FadeTriggerAction";

        /// <summary>
        /// Kept so the completion callback can reach the element the trigger fired on.
        /// </summary>
        private VisualElement _sender;

        protected override void Invoke(VisualElement sender)
        {
            _sender = sender;

            // Runs a 1500 ms SinIn animation from 1 to 0, and each tick starts a 250 ms FadeTo
            // toward the current value.
            _sender.Animate
            (
                name: FADE_OUT_ACTION,
                animation: new Animation
                (
                    d => _sender.FadeTo(d, 250),
                    1,
                    0,
                    Easing.SinIn
                ),
                length: 1500,
                finished: OnAnimationFinished
            );
        }

        private void OnAnimationFinished(double value, bool isAnimated)
        {
            // Height animates linearly over 500 ms from its current value to minus the vertical
            // margin. For example, margins of 8 top and 8 bottom give -16.
            var negativeHeight = -(_sender as View).Margin.VerticalThickness;
            _sender.Animate
            (
                name: SCROLL_UP_ACTION,
                animation: new Animation
                (
                    height => _sender.HeightRequest = height,
                    _sender.Height,
                    negativeHeight,
                    Easing.Linear
                ),
                length: 500
            );
        }
    }
}
