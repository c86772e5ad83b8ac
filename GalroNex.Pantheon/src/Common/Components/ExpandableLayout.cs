using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// Shows ExpandableParentView always and ExpandableChildView while expanded; tapping the parent view
    /// toggles it when CanExpand allows.
    /// </summary>
    public class ExpandableLayout : StackLayout
    {
        public static readonly BindableProperty ExpandableParentViewProperty =
            BindableProperty.Create(nameof(ExpandableParentView), typeof(View), typeof(ExpandableLayout));

        // The child view's own visibility follows IsExpanded: the item templates declare it hidden (IsVisible="False").
        public static readonly BindableProperty ExpandableChildViewProperty =
            BindableProperty.Create(nameof(ExpandableChildView), typeof(View), typeof(ExpandableLayout),
                propertyChanged: (bindable, oldValue, newValue) => (newValue as View)?.SetBinding(IsVisibleProperty, new Binding(nameof(IsExpanded), source: bindable)));

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(ExpandableLayout), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((ExpandableLayout)bindable).OnIsExpandedChanged());

        public static readonly BindableProperty CanExpandProperty =
            BindableProperty.Create(nameof(CanExpand), typeof(bool), typeof(ExpandableLayout), true);

        public static readonly BindableProperty OneItemExpandOnlyProperty =
            BindableProperty.Create(nameof(OneItemExpandOnly), typeof(bool), typeof(ExpandableLayout), false);

        public static readonly BindableProperty ScrollTypeProperty =
            BindableProperty.Create(nameof(ScrollType), typeof(ExpandableScrollType), typeof(ExpandableLayout), ExpandableScrollType.None);

        public static readonly BindableProperty ExpandedCommandProperty =
            BindableProperty.Create(nameof(ExpandedCommand), typeof(ICommand), typeof(ExpandableLayout));

        public static readonly BindableProperty ExpandedCommandParameterProperty =
            BindableProperty.Create(nameof(ExpandedCommandParameter), typeof(object), typeof(ExpandableLayout));

        public ExpandableLayout()
        {
            Spacing = 0;

            var parentView = new ContentView();
            parentView.SetBinding(ContentView.ContentProperty, new Binding(nameof(ExpandableParentView), source: this));
            parentView.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Toggle) });

            var childView = new ContentView();
            childView.SetBinding(ContentView.ContentProperty, new Binding(nameof(ExpandableChildView), source: this));
            childView.SetBinding(IsVisibleProperty, new Binding(nameof(IsExpanded), source: this));

            Children.Add(parentView);
            Children.Add(childView);
        }

        public View ExpandableParentView
        {
            get => (View)GetValue(ExpandableParentViewProperty);
            set => SetValue(ExpandableParentViewProperty, value);
        }

        public View ExpandableChildView
        {
            get => (View)GetValue(ExpandableChildViewProperty);
            set => SetValue(ExpandableChildViewProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public bool CanExpand
        {
            get => (bool)GetValue(CanExpandProperty);
            set => SetValue(CanExpandProperty, value);
        }

        public bool OneItemExpandOnly
        {
            get => (bool)GetValue(OneItemExpandOnlyProperty);
            set => SetValue(OneItemExpandOnlyProperty, value);
        }

        public ExpandableScrollType ScrollType
        {
            get => (ExpandableScrollType)GetValue(ScrollTypeProperty);
            set => SetValue(ScrollTypeProperty, value);
        }

        public ICommand ExpandedCommand
        {
            get => (ICommand)GetValue(ExpandedCommandProperty);
            set => SetValue(ExpandedCommandProperty, value);
        }

        public object ExpandedCommandParameter
        {
            get => GetValue(ExpandedCommandParameterProperty);
            set => SetValue(ExpandedCommandParameterProperty, value);
        }

        private void Toggle()
        {
            if (CanExpand)
            {
                IsExpanded = !IsExpanded;
            }
        }

        /// <summary>
        /// Runs when this item expands: collapses its expanded siblings when only one open item is
        /// allowed.
        /// </summary>
        protected virtual void CollapsOtherItems()
        {
            if (OneItemExpandOnly && Parent is Layout<View> layout)
            {
                foreach (var sibling in layout.Children.OfType<ExpandableLayout>().Where(s => s != this && s.IsExpanded))
                {
                    sibling.IsExpanded = false;
                }
            }
        }

        private void OnIsExpandedChanged()
        {
            if (!IsExpanded)
            {
                return;
            }

            CollapsOtherItems();

            if (ExpandedCommand?.CanExecute(ExpandedCommandParameter) == true)
            {
                ExpandedCommand.Execute(ExpandedCommandParameter);
            }

            if (ScrollType == ExpandableScrollType.ParentTop)
            {
                for (var parent = Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is ScrollView scrollView)
                    {
                        _ = scrollView.ScrollToAsync(this, ScrollToPosition.Start, true);
                        break;
                    }
                }
            }
        }
    }
}
