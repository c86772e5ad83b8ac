using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.CustomTabs
{
    /// <summary>
    /// Shows only the child at SelectedIndex; a lazy child builds its view the first time it is
    /// shown.
    /// </summary>
    public class ViewSwitcher : Grid
    {
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(ViewSwitcher), 0, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((ViewSwitcher)b).SwitchTo((int)n));

        public static readonly BindableProperty AnimateProperty =
            BindableProperty.Create(nameof(Animate), typeof(bool), typeof(ViewSwitcher), false);

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        /// <summary>
        /// Kept for the callers; the switch is immediate.
        /// </summary>
        public bool Animate
        {
            get => (bool)GetValue(AnimateProperty);
            set => SetValue(AnimateProperty, value);
        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);

            UpdateSelectedView();
        }

        // A view switched to loads its data when its view model asks for it.
        private void SwitchTo(int index)
        {
            UpdateSelectedView();

            if (index >= 0 && index < Children.Count && Children[index].BindingContext is ITabSwitchedToAware tab)
            {
                _ = tab.OnSwitchedTo();
            }
        }

        private void UpdateSelectedView()
        {
            for (var i = 0; i < Children.Count; i++)
            {
                var selected = i == SelectedIndex;
                Children[i].IsVisible = selected;

                if (selected && Children[i] is ILazyView lazyView && !lazyView.IsLoaded)
                {
                    lazyView.LoadView();
                }
            }
        }
    }
}
