using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.CustomTabs
{
    /// <summary>
    /// A row of tabs; tapping one selects it. SelectedIndex is usually bound two way to a
    /// ViewSwitcher's.
    /// </summary>
    public class TabHostView : ContentView
    {
        public static readonly BindableProperty TabsProperty =
            BindableProperty.Create(nameof(Tabs), typeof(ObservableCollection<TabItem>), typeof(TabHostView),
                defaultValueCreator: b => ((TabHostView)b).CreateTabs());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(TabHostView), -1, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((TabHostView)b).UpdateSelection());

        public static readonly BindableProperty TabTypeProperty =
            BindableProperty.Create(nameof(TabType), typeof(TabType), typeof(TabHostView), TabType.Fixed,
                propertyChanged: (b, o, n) => ((TabHostView)b).UpdateLayout());

        private readonly StackLayout _tabsLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };

        public TabHostView()
        {
            UpdateLayout();
        }

        public ObservableCollection<TabItem> Tabs => (ObservableCollection<TabItem>)GetValue(TabsProperty);

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public TabType TabType
        {
            get => (TabType)GetValue(TabTypeProperty);
            set => SetValue(TabTypeProperty, value);
        }

        private ObservableCollection<TabItem> CreateTabs()
        {
            var tabs = new ObservableCollection<TabItem>();
            tabs.CollectionChanged += OnTabsChanged;
            return tabs;
        }

        private void OnTabsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var tab in e.NewItems?.OfType<TabItem>() ?? Enumerable.Empty<TabItem>())
            {
                tab.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectedIndex = Tabs.IndexOf(tab)) });
            }

            _tabsLayout.Children.Clear();
            foreach (var tab in Tabs)
            {
                tab.HorizontalOptions = TabType == TabType.Fixed ? LayoutOptions.FillAndExpand : LayoutOptions.Start;
                _tabsLayout.Children.Add(tab);
            }

            UpdateSelection();
        }

        private void UpdateLayout()
        {
            Content = TabType == TabType.Scrollable
                ? new ScrollView { Orientation = ScrollOrientation.Horizontal, Content = _tabsLayout }
                : (View)_tabsLayout;
        }

        private void UpdateSelection()
        {
            for (var i = 0; i < Tabs.Count; i++)
            {
                Tabs[i].IsSelected = i == SelectedIndex;
            }
        }
    }
}
