// Stand-in for Xamarin.CommunityToolkit's BaseBehavior (not served by any registry here): only the members this app calls.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Behaviors.Internals
{
    // A Forms behavior does not inherit its view's BindingContext; this one follows it unless it was given its own.
    public abstract class BaseBehavior<TView> : Behavior<TView>
        where TView : VisualElement
    {
        bool followsView;

        protected TView View { get; private set; }

        protected override void OnAttachedTo(TView bindable)
        {
            base.OnAttachedTo(bindable);
            View = bindable;
            if (BindingContext == null)
            {
                followsView = true;
                SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: bindable));
            }
        }

        protected override void OnDetachingFrom(TView bindable)
        {
            base.OnDetachingFrom(bindable);
            if (followsView)
            {
                RemoveBinding(BindingContextProperty);
                BindingContext = null;
                followsView = false;
            }

            View = null;
        }
    }
}
