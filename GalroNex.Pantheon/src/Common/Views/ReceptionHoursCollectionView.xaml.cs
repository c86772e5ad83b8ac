// ReceptionHoursCollectionView: a centre's opening hours, one row per day (day, from, to) drawn with the templates its page gives, used by its caller (CentreDetailsPage).
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Views
{
    /// <summary>
    /// Each item of ItemsSource becomes one row of three columns; DayTemplate, FromTemplate and
    /// ToTemplate draw them with the item as binding context. The rows are rebuilt whenever the
    /// source or a template changes, or the source collection reports a change.
    /// </summary>
    public partial class ReceptionHoursCollectionView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ReceptionHoursCollectionView), null,
                propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty DayTemplateProperty =
            BindableProperty.Create(nameof(DayTemplate), typeof(DataTemplate), typeof(ReceptionHoursCollectionView), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ReceptionHoursCollectionView)bindable).BuildRows());

        public static readonly BindableProperty FromTemplateProperty =
            BindableProperty.Create(nameof(FromTemplate), typeof(DataTemplate), typeof(ReceptionHoursCollectionView), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ReceptionHoursCollectionView)bindable).BuildRows());

        public static readonly BindableProperty ToTemplateProperty =
            BindableProperty.Create(nameof(ToTemplate), typeof(DataTemplate), typeof(ReceptionHoursCollectionView), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ReceptionHoursCollectionView)bindable).BuildRows());

        public ReceptionHoursCollectionView()
        {
            InitializeComponent();
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate DayTemplate
        {
            get => (DataTemplate)GetValue(DayTemplateProperty);
            set => SetValue(DayTemplateProperty, value);
        }

        public DataTemplate FromTemplate
        {
            get => (DataTemplate)GetValue(FromTemplateProperty);
            set => SetValue(FromTemplateProperty, value);
        }

        public DataTemplate ToTemplate
        {
            get => (DataTemplate)GetValue(ToTemplateProperty);
            set => SetValue(ToTemplateProperty, value);
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ReceptionHoursCollectionView)bindable;
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= view.OnCollectionChanged;
            }

            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += view.OnCollectionChanged;
            }

            view.BuildRows();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => BuildRows();

        private void BuildRows()
        {
            if (rowsLayout == null)
            {
                return;
            }

            rowsLayout.Children.Clear();
            if (ItemsSource == null)
            {
                return;
            }

            foreach (var item in ItemsSource)
            {
                var row = new Grid { ColumnSpacing = 8, BindingContext = item };
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                AddCell(row, DayTemplate, item, 0);
                AddCell(row, FromTemplate, item, 1);
                AddCell(row, ToTemplate, item, 2);
                rowsLayout.Children.Add(row);
            }
        }

        private static void AddCell(Grid row, DataTemplate template, object item, int column)
        {
            if (template == null)
            {
                return;
            }

            var content = template is DataTemplateSelector selector
                ? selector.SelectTemplate(item, row).CreateContent()
                : template.CreateContent();
            if (content is View view)
            {
                view.BindingContext = item;
                Grid.SetColumn(view, column);
                row.Children.Add(view);
            }
        }
    }
}
