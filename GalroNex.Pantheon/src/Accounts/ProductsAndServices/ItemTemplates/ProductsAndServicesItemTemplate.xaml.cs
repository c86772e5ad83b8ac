/*
 * Builds in code a grid whose first row is a country header bound to CountryName and whose second
 * row holds a separator under a stack of centre summaries bound to CentreSummary. The constructor
 * assembles everything once, and row loaders receive this grid as their parent.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using static GalroNex.Pantheon.Common.Components.HeaderLabel;
using static Xamarin.CommunityToolkit.Markup.GridRowsColumns;
using static Xamarin.Forms.Grid;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class ProductsAndServicesItemTemplate : Grid
    {
        /// <summary>
        /// No default value is given, so ManageCommand stays null until bound or set.
        /// </summary>
        public static readonly BindableProperty ManageCommandProperty =
            BindableProperty.Create(nameof(ManageCommand), typeof(ICommand), typeof(ProductsAndServicesItemTemplate));

        private Grid itemRoot;

        public ProductsAndServicesItemTemplate()
        {
            // This assigns itemRoot, the name scope and the resources, so it runs before anything
            // else uses them.
            InitializeComponent();
        }

        public ICommand ManageCommand
        {
            get => (ICommand)GetValue(ManageCommandProperty);
            set => SetValue(ManageCommandProperty, value);
        }

        private void InitializeComponent()
        {
            itemRoot = this;
            StyleId = "itemRoot";
            // The category rows find the Manage command through {x:Reference itemRoot}.
            NameScope.SetNameScope(this, new NameScope());
            NameScope.GetNameScope(this).RegisterName("itemRoot", this);

            Resources = new ResourceDictionary
            {
                { "TextWithCountConverter", new TextWithCountConverter() },
                { "NotZeroConverter", new IsNotZeroConverter() },
                { "CategoryItemTemplate", new DataTemplate(LoadCategoryItemTemplate) }
            };

            var lightBackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"];

            Padding = new Thickness(0, 0, 0, 1);
            AutomationId = "ProductsAndServicesTemplate";
            BackgroundColor = lightBackgroundColor;
            ColumnSpacing = 0;
            RowSpacing = 0;
            RowDefinitions = Rows.Define(Auto, Auto);

            Children.Add(new HeaderLabel
            {
                AutomationId = "Country",
                BackgroundColor = lightBackgroundColor
            }.Row(0).Bind(TextProperty, "CountryName"));

            Children.Add(new HorizontalSeparator().Row(1));

            var centres = new StackLayout
            {
                Spacing = 0
            }.Row(1).Bind(BindableLayout.ItemsSourceProperty, "CentreSummary");
            BindableLayout.SetItemTemplate(centres, new DataTemplate(LoadCentreSummaryItemTemplate));
            Children.Add(centres);
        }

        /// <summary>
        /// The row loaders get this template as their enclosing element, for its resources and the itemRoot name.
        /// </summary>
        private object LoadCategoryItemTemplate() => new CategoryItemTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        /// <summary>
        /// The separator and the centre stack both sit in row 1, and the stack is added later, so
        /// it draws on top.
        /// </summary>
        private object LoadCentreSummaryItemTemplate() => new CentreSummaryTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate();
    }
}
