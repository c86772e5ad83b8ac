/*
 * Each time the trigger fires, rotates the element to the absolute Angle over Length milliseconds
 * with sine ease-in-out easing.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Animations
{
    public sealed class RotatingAnimationAction : TriggerAction<VisualElement>
    {
        public double Angle { get; set; }

        public int Length { get; set; }

        protected override void Invoke(VisualElement sender)
        {
            sender.RotateTo(this.Angle, (uint)this.Length, Easing.SinInOut);
        }
    }
}
