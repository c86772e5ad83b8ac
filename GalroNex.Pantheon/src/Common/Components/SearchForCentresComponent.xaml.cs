/*
 * Declares a XAML-backed StackLayout component that exposes two bindable styling properties, an
 * item template selector and an item template. Both start as null and are stored in the
 * Xamarin.Forms bindable property system rather than in fields, so they can be set from XAML or
 * bound from a view model.
 */
using GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates;
using GalroNex.Pantheon.Common.TemplateSelectors;
using GalroNex.Pantheon.Models.Models.Centres;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SearchForCentresComponent : StackLayout
    {
        public SearchForCentresComponent()
        {
            // Builds the child elements declared in the paired XAML file, which the
            // XamlCompilation attribute compiles at build time.
            InitializeComponent();
        }

        #region Styling Properties
        /// <summary>
        /// By default, binding mode is OneWay, so bound source values flow into the control but are
        /// not written back.
        /// </summary>
        public static readonly BindableProperty ItemDataTemplateSelectorProperty =
             BindableProperty.Create("ItemDataTemplateSelector",
                                 typeof(DataTemplateSelector),
                                 typeof(SearchForCentresComponent),
                                 null,
                                 defaultBindingMode: BindingMode.OneWay);

        public DataTemplateSelector ItemDataTemplateSelector
        {
            // Casts from GetValue; it is null until a value is set or bound.
            get => (DataTemplateSelector)GetValue(ItemDataTemplateSelectorProperty);
            set => SetValue(ItemDataTemplateSelectorProperty, value);
        }

        /// <summary>
        /// By default, binding mode is TwoWay, so a template set on the control is also pushed back
        /// to a bound source property.
        /// </summary>
        public static readonly BindableProperty ItemDataTemplateProperty =
             BindableProperty.Create("ItemDataTemplate",
                                 typeof(DataTemplate),
                                 typeof(SearchForCentresComponent),
                                 null,
                                 defaultBindingMode: BindingMode.TwoWay);

        public DataTemplate ItemDataTemplate
        {
            get { return (DataTemplate)GetValue(ItemDataTemplateProperty); }
            set { SetValue(ItemDataTemplateProperty, value); }
        }
        #endregion
    }
}
