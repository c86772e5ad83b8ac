/*
 * Base for behaviors that keep a typed reference to the element they attach to and copy its
 * BindingContext onto themselves, so bindings set on the behavior resolve against the element's
 * context.
 */
using System;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Behaviors.Base
{
    public abstract class BindableBehaviorBase<T> : Behavior<T>
        where T : VisualElement
    {
        protected T AssociatedObject { get; private set; }

        protected override void OnAttachedTo(T bindable)
        {
            this.AssociatedObject = bindable;
            // Copied at attach time because the change event fires only on later changes.
            this.BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += this.AssociatedObjectBindingContextChanged;
            base.OnAttachedTo(bindable);
        }

        protected override void OnDetachingFrom(T bindable)
        {
            bindable.BindingContextChanged -= this.AssociatedObjectBindingContextChanged;
            base.OnDetachingFrom(bindable);
            // Cleared after unsubscribing; the handler's null check skips any work once detached.
            this.AssociatedObject = null;
        }

        private void AssociatedObjectBindingContextChanged(object? sender, EventArgs e)
        {
            if (this.AssociatedObject != null)
            {
                this.BindingContext = this.AssociatedObject.BindingContext;
            }
        }
    }
}
