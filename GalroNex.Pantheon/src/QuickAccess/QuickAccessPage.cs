/*
 * Builds the quick access screen in code as a three-row grid: a company picker, a scrollable tab
 * strip, a view switcher of lazily created section views, and an info panel across all rows that
 * shows only when IsAuthenticated is false. Tabs and switcher views are added in the same order,
 * so index N in both refers to the same section. The tab strip and the switcher share
 * SelectedIndex through a two-way binding, and the switcher also binds SelectedIndex to the view
 * model. Style and color lookups check page resources, then application resources.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Components.CustomTabs;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.QuickAccess;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NavigationToolbarItem = GalroNex.Pantheon.Common.Components.NavigationBar.ToolbarItem;

namespace GalroNex.Pantheon.QuickAccess
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class QuickAccessPage : BaseContentPage<QuickAccessPageViewModel>
    {
        private QuickAccessPage quickAccessPage;
        private TabHostView tabHostView;
        /// <summary>
        /// Created before the tab strip's SelectedIndex binding, which uses this instance as its
        /// source.
        /// </summary>
        private ViewSwitcher switcher;

        public QuickAccessPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds in code what a XAML page would declare. Order matters: Resources must be set
        /// before any FindResource lookup, and switcher must exist before tabHostView binds
        /// SelectedIndex to it.
        /// </summary>
        private void InitializeComponent()
        {
            var personalNameConverter = new PersonalNameConverter();

            quickAccessPage = this;
            Resources = new ResourceDictionary
            {
                { "PersonalNameConverter", personalNameConverter },
                { "True", true }
            };
            SetValue(Element.AutomationIdProperty, "QuickAccessPage");
            BackgroundColor = (Color)FindResource("PageBackgroundColor");
            SetValue(CommonContentPage.InitializedProperty, true);
            IsHelpToolbarItemVisible = (bool)ProvideValue(new FeatureEnabledMarkupExtension { FeatureId = "HELP_SECTION" });
            SetValue(CommonContentPage.IsOverlayVisibleProperty, true);
            SetValue(CommonContentPage.NavigationBarOverlayHorizontalOptionsProperty, LayoutOptions.Start);

            var logoView = new LogoView();
            logoView.SetValue(Element.AutomationIdProperty, "LogoView");
            logoView.SetBinding(LogoView.CommandProperty, "NavigationBar.LogoCommand");
            SetValue(CommonContentPage.NavigationBarOverlayProperty, logoView);

            var openProfileToolbarItem = new NavigationToolbarItem();
            openProfileToolbarItem.SetBinding(NavigationToolbarItem.TitleProperty,
                new Binding("UserContext.PersonalName", converter: personalNameConverter, converterParameter: PersonalNameFormat.FullName));
            openProfileToolbarItem.SetValue(NavigationToolbarItem.AutomationIdProperty, "OpenProfileToolbarItem");
            openProfileToolbarItem.SetBinding(NavigationToolbarItem.CommandProperty, "NavigationBar.OpenProfileCommand");
            openProfileToolbarItem.SetBinding(NavigationToolbarItem.IsInitialsToolbarItemProperty, "IsAuthenticated");

            var openProfileToolbarItemIcon = new FontImageSource();
            openProfileToolbarItemIcon.SetValue(Element.AutomationIdProperty, "OpenProfileToolbarItemIcon");
            openProfileToolbarItemIcon.FontFamily = (string)FindResource("PantheonIcons");
            openProfileToolbarItemIcon.Glyph = "\uE948";
            openProfileToolbarItemIcon.Size = 24d;
            openProfileToolbarItemIcon.Color = (Color)FindResource("DarkTextColor");
            openProfileToolbarItem.SetValue(NavigationToolbarItem.IconSourceProperty, openProfileToolbarItemIcon);
            ToolbarItemsSource.Add(openProfileToolbarItem);

            var rootLayout = new Grid
            {
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(40) },
                    new RowDefinition { Height = new GridLength(68) },
                    new RowDefinition { Height = GridLength.Star }
                },
                RowSpacing = 0d
            };
            rootLayout.SetValue(Element.AutomationIdProperty, "RootLayout");
            CompressedLayout.SetIsHeadless(rootLayout, true);

            var companyPicker = new CompanyPicker();
            Grid.SetRow(companyPicker, 0);
            companyPicker.SetBinding(CompanyPicker.AccountNumberFormattedProperty, "AccountNumberFormatted");
            companyPicker.SetBinding(CompanyPicker.ChevronTypeProperty, "CompanyPickerChevronType");
            companyPicker.SetBinding(CompanyPicker.CommandProperty, "CompanyPickerCommand");
            companyPicker.HeightRequest = 40d;
            companyPicker.SetBinding(VisualElement.IsVisibleProperty, "IsAuthenticated");
            companyPicker.SetBinding(CompanyPicker.TextProperty, "CompanyNameFormatted");
            rootLayout.Children.Add(companyPicker);

            tabHostView = new TabHostView();
            switcher = new ViewSwitcher();

            Grid.SetRow(tabHostView, 1);
            tabHostView.SetValue(Element.AutomationIdProperty, "TabHostView");
            tabHostView.BackgroundColor = (Color)FindResource("LightBackgroundColor");
            tabHostView.FlowDirection = (FlowDirection)ProvideValue(new FlowDirectionExtension { Key = FlowDirectionType.LeftToRight });
            tabHostView.SetBinding(VisualElement.IsVisibleProperty, "IsAuthenticated");
            tabHostView.SetBinding(TabHostView.SelectedIndexProperty, new Binding("SelectedIndex", BindingMode.TwoWay, source: switcher));
            tabHostView.SetValue(TabHostView.TabTypeProperty, TabType.Scrollable);

            var tabs = (Collection<TabItem>)tabHostView.GetValue(TabHostView.TabsProperty);
            tabs.Add(CreateTabItem("QUICK_ACCESS.QUICK_ACCESS_PAGE.UNLOCK_DOOR", "UnlockDoorTabItem", "UnlockDoorViewModel"));
            tabs.Add(CreateTabItem("QUICK_ACCESS.QUICK_ACCESS_PAGE.PRINTING", "WorldKeyPinTabItem", "WorldKeyPinViewModel"));
            tabs.Add(CreateTabItem("QUICK_ACCESS.QUICK_ACCESS_PAGE.MEMBERSHIPS", "MembershipsTabItem", "MembershipsViewModel"));
            tabs.Add(CreateTabItem("QUICK_ACCESS.QUICK_ACCESS_PAGE.VIRTUAL_OFFICES", "VirtualOfficesTabItem", "VirtualOfficesViewModel", "HasVirtualOffices"));
            tabs.Add(CreateTabItem("QUICK_ACCESS.QUICK_ACCESS_PAGE.BENEFITS", "BenefitsTabItem", "BenefitsViewModel", "HasPartnerOffers"));
            tabs.Add(CreateTabItem("QUICK_ACCESS.QUICK_ACCESS_PAGE.ACCESS_CARD", "AccessCardTabItem", "AccessCardViewModel", "IsAccessCardAvailable"));
            tabs.Add(CreateTabItem("QUICK_ACCESS.QUICK_ACCESS_PAGE.AUTHENTICATION_CODE", "AuthenticationCodeTabItem", "AuthenticationCodeViewModel"));
            rootLayout.Children.Add(tabHostView);

            Grid.SetRow(switcher, 2);
            switcher.Animate = true;
            switcher.SetValue(Element.AutomationIdProperty, "ViewSwitcher");
            switcher.SetBinding(VisualElement.IsVisibleProperty, "IsAuthenticated");
            switcher.SetBinding(ViewSwitcher.SelectedIndexProperty, "SelectedIndex");

            var unlockDoorView = new LazyView<UnlockDoorView>();
            unlockDoorView.SetValue(Element.AutomationIdProperty, "UnlockDoorView");
            unlockDoorView.SetBinding(BindableObject.BindingContextProperty, "UnlockDoorViewModel");
            switcher.Children.Add(unlockDoorView);

            var worldKeyPinView = new LazyView<WorldKeyPinView>();
            worldKeyPinView.SetValue(Element.AutomationIdProperty, "WorldKeyPinView");
            worldKeyPinView.SetBinding(BindableObject.BindingContextProperty, "WorldKeyPinViewModel");
            switcher.Children.Add(worldKeyPinView);

            var membershipsView = new LazyView<MembershipsView>();
            membershipsView.SetValue(Element.AutomationIdProperty, "MembershipsView");
            membershipsView.SetBinding(BindableObject.BindingContextProperty, "MembershipsViewModel");
            switcher.Children.Add(membershipsView);

            var virtualOfficesView = new LazyView<VirtualOfficesView>();
            virtualOfficesView.SetValue(Element.AutomationIdProperty, "VirtualOfficesView");
            virtualOfficesView.SetBinding(BindableObject.BindingContextProperty, "VirtualOfficesViewModel");
            virtualOfficesView.SetBinding(VisualElement.IsVisibleProperty, "HasVirtualOffices");
            switcher.Children.Add(virtualOfficesView);

            var benefitsView = new LazyView<BenefitsView>();
            benefitsView.SetValue(Element.AutomationIdProperty, "BenefitsView");
            benefitsView.SetBinding(BindableObject.BindingContextProperty, "BenefitsViewModel");
            benefitsView.SetBinding(VisualElement.IsVisibleProperty, "HasPartnerOffers");
            switcher.Children.Add(benefitsView);

            var accessCardView = new LazyView<AccessCardView>();
            accessCardView.SetValue(Element.AutomationIdProperty, "AccessCardView");
            accessCardView.SetBinding(BindableObject.BindingContextProperty, "AccessCardViewModel");
            accessCardView.SetBinding(VisualElement.IsVisibleProperty, "IsAccessCardAvailable");
            switcher.Children.Add(accessCardView);

            var authenticationCodeView = new LazyView<AuthenticationCodeView>();
            authenticationCodeView.SetValue(Element.AutomationIdProperty, "AuthenticationCodeView");
            authenticationCodeView.SetBinding(BindableObject.BindingContextProperty, "AuthenticationCodeViewModel");
            switcher.Children.Add(authenticationCodeView);
            rootLayout.Children.Add(switcher);

            var infoPageTemplateView = new InfoPageTemplateView();
            infoPageTemplateView.Title = Translate("QUICK_ACCESS.QUICK_ACCESS_UNAUTHORIZED_PAGE.ACCESS_AND_MEMBERSHIP");
            Grid.SetRowSpan(infoPageTemplateView, 3);
            infoPageTemplateView.SetValue(Element.AutomationIdProperty, "InfoPageTemplateView");
            infoPageTemplateView.Description = Translate("QUICK_ACCESS.QUICK_ACCESS_UNAUTHORIZED_PAGE.ACCESS_AND_MEMBERSHIP_DESCRIPTION");
            infoPageTemplateView.SetValue(InfoPageTemplateView.IconFrameMarginProperty, new Thickness(0d, 29d, 0d, 0d));
            infoPageTemplateView.SetValue(InfoPageTemplateView.InfoImageSourceProperty, "\uE935");
            infoPageTemplateView.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsAuthenticated", converter: (IValueConverter)FindResource("InverseBoolConverter")));
            infoPageTemplateView.SetBinding(InfoPageTemplateView.PrimaryButtonCommandProperty, "LoginOrRegisterCommand");
            infoPageTemplateView.PrimaryButtonText = Translate("QUICK_ACCESS.QUICK_ACCESS_UNAUTHORIZED_PAGE.LOG_IN_OR_REGISTER", true);
            infoPageTemplateView.VerticalOptions = LayoutOptions.FillAndExpand;
            rootLayout.Children.Add(infoPageTemplateView);

            Content = rootLayout;
        }

        /// <summary>
        /// Tabs without isVisiblePath stay visible; with one, visibility follows that view-model
        /// flag, matching the IsVisible binding on the paired view.
        /// </summary>
        private CustomTabItem CreateTabItem(string titleKey, string automationId, string viewModelPath, string isVisiblePath = null)
        {
            var tabItem = new CustomTabItem();
            tabItem.Title = Translate(titleKey);
            tabItem.SetValue(Element.AutomationIdProperty, automationId);
            // Tapping the tab hands its view model to SelectedTabCommand, which loads that tab.
            var selectTab = new TapGestureRecognizer();
            selectTab.SetBinding(TapGestureRecognizer.CommandProperty, "SelectedTabCommand");
            // This is a binding path, not a constant, so the parameter is the sub view model
            // object itself; for the unlock tab that is the value of UnlockDoorViewModel.
            selectTab.SetBinding(TapGestureRecognizer.CommandParameterProperty, viewModelPath);
            tabItem.GestureRecognizers.Add(selectTab);
            if (isVisiblePath != null)
            {
                tabItem.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
            }
            ((NavigableElement)tabItem).Style = (Style)FindResource("TabDefaultStyle");
            return tabItem;
        }

        /// <summary>
        /// Page resources shadow application resources; a key found in neither throws
        /// KeyNotFoundException, so a missing style or color fails during construction, not at
        /// render.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            // If Application.Current is null, the ?. check skips this branch and the lookup falls
            // through to the throw.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            // For example, a key such as "TabDefaultStyle" missing from both dictionaries stops
            // the page from being built.
            throw new KeyNotFoundException($"Static resource '{key}' not found.");
        }

        /// <summary>
        /// Passes a null service provider, so only extensions that ignore it can be used here.
        /// </summary>
        private static object ProvideValue(IMarkupExtension extension)
        {
            return extension.ProvideValue(null);
        }

        private static string Translate(string key, bool isUppercase = false)
        {
            var extension = new StaticTranslateExtension { Key = key };
            // IsUppercase is set only when requested, so other calls keep the extension's default
            // casing.
            if (isUppercase)
            {
                extension.IsUppercase = true;
            }
            // The cast assumes the extension returns a string; any other type throws
            // InvalidCastException.
            return (string)ProvideValue(extension);
        }
    }
}
