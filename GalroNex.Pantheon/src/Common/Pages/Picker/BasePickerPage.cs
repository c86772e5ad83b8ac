using System.Collections;
using System.Windows.Input;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages.Picker
{
    /// <summary>
    /// A page that lists ItemsSource with ItemTemplate and a Footer; an item's tap runs
    /// ItemSelectedCommand, the select button runs CompleteSelectionCommand and reaching the end
    /// runs LoadMoreCommand.
    /// </summary>
    public class BasePickerPage : BaseContentPage<object>
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(BasePickerPage));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(BasePickerPage));

        public static readonly BindableProperty FooterProperty =
            BindableProperty.Create(nameof(Footer), typeof(object), typeof(BasePickerPage));

        public static readonly BindableProperty ItemSelectedCommandProperty =
            BindableProperty.Create(nameof(ItemSelectedCommand), typeof(ICommand), typeof(BasePickerPage));

        public static readonly BindableProperty CompleteSelectionCommandProperty =
            BindableProperty.Create(nameof(CompleteSelectionCommand), typeof(ICommand), typeof(BasePickerPage));

        public static readonly BindableProperty LoadMoreCommandProperty =
            BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(BasePickerPage));

        public BasePickerPage()
        {
            var list = new CollectionView { RemainingItemsThreshold = 1, AutomationId = "PickerList" };
            list.SetBinding(ItemsView.ItemsSourceProperty, new Binding(nameof(ItemsSource), source: this));
            list.SetBinding(ItemsView.ItemTemplateProperty, new Binding(nameof(ItemTemplate), source: this));
            list.SetBinding(StructuredItemsView.FooterProperty, new Binding(nameof(Footer), source: this));
            list.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, new Binding(nameof(LoadMoreCommand), source: this));

            var selectButton = new Button
            {
                AutomationId = "DoneButton",
                Margin = new Thickness(16, 30),
                Text = new StaticTranslateExtension { Key = "PICKER.SELECT", IsUppercase = true }.ProvideValue(null)
            };
            selectButton.SetBinding(Button.CommandProperty, new Binding(nameof(CompleteSelectionCommand), source: this));

            Content = new StackLayout { Children = { list, selectButton } };
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public object Footer
        {
            get => GetValue(FooterProperty);
            set => SetValue(FooterProperty, value);
        }

        public ICommand ItemSelectedCommand
        {
            get => (ICommand)GetValue(ItemSelectedCommandProperty);
            set => SetValue(ItemSelectedCommandProperty, value);
        }

        public ICommand CompleteSelectionCommand
        {
            get => (ICommand)GetValue(CompleteSelectionCommandProperty);
            set => SetValue(CompleteSelectionCommandProperty, value);
        }

        public ICommand LoadMoreCommand
        {
            get => (ICommand)GetValue(LoadMoreCommandProperty);
            set => SetValue(LoadMoreCommandProperty, value);
        }
    }
}
