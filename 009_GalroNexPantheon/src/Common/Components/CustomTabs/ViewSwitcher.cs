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
                propertyChanged: (b, o, n) => ((ViewSwitcher)b).UpdateSelectedView());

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
