/*
 * Behavior base that stores the attached element as AssociatedObject and keeps the behavior's
 * BindingContext equal to the element's. Subclasses that override OnAttachedTo or OnDetachingFrom
 * must call these base versions so the subscription is added and removed.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Behaviors
{
    public abstract class BindableBehaviorBase<T> : Behavior<T>
        where T : VisualElement
    {
        protected T AssociatedObject { get; private set; }

        protected override void OnAttachedTo(T bindable)
        {
            this.AssociatedObject = bindable;
            this.BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += Bindable_BindingContextChanged;
            base.OnAttachedTo(bindable);
        }

        protected override void OnDetachingFrom(T bindable)
        {
            // Removing the handler drops the element's reference to this behavior held through the
            // event.
            bindable.BindingContextChanged -= Bindable_BindingContextChanged;
            base.OnDetachingFrom(bindable);
            // Cleared last, so AssociatedObject is still set while the base detach runs.
            this.AssociatedObject = null;
        }

        /// <summary>
        /// Runs only on a change: a context set before attaching is copied in OnAttachedTo.
        /// </summary>
        private void Bindable_BindingContextChanged(object? sender, System.EventArgs e)
        {
            if (this.AssociatedObject != null)
            {
                this.BindingContext = this.AssociatedObject.BindingContext;
            }
        }
    }
}
