/*
 * A reusable sort-and-filter bar built on Grid. Its layout comes from the XAML compiled at build
 * time, which the constructor loads. Callers set it up only through bindable properties: one
 * visibility flag and one command for each of the filter and sort actions, plus a filter count.
 * Every property binds one way, so values flow from the binding source into the control and are
 * never pushed back.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SortFilterComponent : Grid
    {
        public SortFilterComponent()
        {
            // Builds the child elements declared in the XAML, so it must run before those elements
            // are used.
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// Defaults to true, so the filter part shows unless a binding or setter turns it off.
        /// </summary>
        public static readonly BindableProperty IsFilterVisibleProperty = BindableProperty.Create(nameof(IsFilterVisible), typeof(bool), typeof(SortFilterComponent), true, BindingMode.OneWay);

        /// <summary>
        /// Reads and writes go through GetValue and SetValue so bindings see them, and bindings set
        /// the value directly without calling this setter, so logic added here would be skipped.
        /// </summary>
        public bool IsFilterVisible
        {
            get
            {
                return (bool)GetValue(IsFilterVisibleProperty);
            }
            set
            {
                SetValue(IsFilterVisibleProperty, value);
            }
        }

        /// <summary>
        /// Defaults to null, so until a command is bound this class wires nothing to the filter
        /// action.
        /// </summary>
        public static readonly BindableProperty FilterCommandProperty = BindableProperty.Create(nameof(FilterCommand), typeof(ICommand), typeof(SortFilterComponent), null, BindingMode.OneWay);

        public ICommand FilterCommand
        {
            get
            {
                return (ICommand)GetValue(FilterCommandProperty);
            }
            set
            {
                SetValue(FilterCommandProperty, value);
            }
        }

        public static readonly BindableProperty FiltersCountProperty = BindableProperty.Create(nameof(FiltersCount), typeof(int), typeof(SortFilterComponent), null, BindingMode.OneWay);

        public int FiltersCount
        {
            get
            {
                return (int)GetValue(FiltersCountProperty);
            }
            set
            {
                SetValue(FiltersCountProperty, value);
            }
        }

        /// <summary>
        /// Like the filter flag, this defaults to true, so sorting is shown unless turned off.
        /// </summary>
        public static readonly BindableProperty IsSortingVisibleProperty = BindableProperty.Create(nameof(IsSortingVisible), typeof(bool), typeof(SortFilterComponent), true, BindingMode.OneWay);

        public bool IsSortingVisible
        {
            get
            {
                return (bool)GetValue(IsSortingVisibleProperty);
            }
            set
            {
                SetValue(IsSortingVisibleProperty, value);
            }
        }

        /// <summary>
        /// Defaults to null like FilterCommand, so a sort action needs a command bound to do
        /// anything.
        /// </summary>
        public static readonly BindableProperty SortCommandProperty = BindableProperty.Create(nameof(SortCommand), typeof(ICommand), typeof(SortFilterComponent), null, BindingMode.OneWay);

        public ICommand SortCommand
        {
            get
            {
                return (ICommand)GetValue(SortCommandProperty);
            }
            set
            {
                SetValue(SortCommandProperty, value);
            }
        }
        #endregion
    }
}
