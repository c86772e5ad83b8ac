/*
 * Builds a four-row grid in code: a translated header, a separator, a stack layout that repeats
 * ContentItemTemplate over the bound LocationSpecificInvoicePreferences, then a closing separator.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.InvoicePreferences
{
    public sealed partial class LocationSpecificPreferencesView : Grid
    {
        private Grid LocationSpecificPreferences;

        public LocationSpecificPreferencesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resources are filled before the layout is built, because the stack layout reads
        /// ContentItemTemplate from Resources.
        /// </summary>
        private void InitializeComponent()
        {
            INameScope __namescope = Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, __namescope);
            __namescope.RegisterName("LocationSpecificPreferences", this);
            if (StyleId is null)
                StyleId = "LocationSpecificPreferences";

            LocationSpecificPreferences = this;

            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("EnumTranslationConverter", new EnumTranslationConverter());
            resources.Add("NotNullConverter", new IsNotNullConverter());
            resources.Add("ListNotNullOrEmptyConverter", new ListIsNotNullOrEmptyConverter());
            resources.Add("NestedContentTemplate", new DataTemplate(new NestedContentTemplateLoader { root = this }.LoadDataTemplate));
            resources.Add("ContentItemTemplate", CreateExpandableGroupTemplate());

            RowSpacing = 0d;

            var _rd0 = new RowDefinition();
            _rd0.Height = GridLength.Auto;
            RowDefinitions.Add(_rd0);
            var _rd1 = new RowDefinition();
            _rd1.Height = new GridLength(1);
            RowDefinitions.Add(_rd1);
            var _rd2 = new RowDefinition();
            _rd2.Height = GridLength.Star;
            RowDefinitions.Add(_rd2);
            var _rd3 = new RowDefinition();
            _rd3.Height = new GridLength(1);
            RowDefinitions.Add(_rd3);

            var _LocationSpecificPreferencesLabel = new HeaderLabel();
            Grid.SetRow(_LocationSpecificPreferencesLabel, 0);
            _LocationSpecificPreferencesLabel.AutomationId = "LocationSpecificPreferencesLabel";
            var translateExtension = new StaticTranslateExtension();
            translateExtension.Key = "ACCOUNT.INVOICE_PREFERENCES.LOCATION_SPECIFIC";
            _LocationSpecificPreferencesLabel.Text = (string)((IMarkupExtension)translateExtension).ProvideValue(null);
            Children.Add(_LocationSpecificPreferencesLabel);

            var _Separator1 = new HorizontalSeparator();
            Grid.SetRow(_Separator1, 1);
            Children.Add(_Separator1);

            var _locationSpecificInvoicePreferencesLayout = new StackLayout();
            Grid.SetRow(_locationSpecificInvoicePreferencesLayout, 2);
            BindableLayout.SetItemTemplate(_locationSpecificInvoicePreferencesLayout, (DataTemplate)Resources["ContentItemTemplate"]);
            _locationSpecificInvoicePreferencesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("LocationSpecificInvoicePreferences"));
            Children.Add(_locationSpecificInvoicePreferencesLayout);

            var _Separator2 = new HorizontalSeparator();
            Grid.SetRow(_Separator2, 3);
            Children.Add(_Separator2);
        }
    }
}
