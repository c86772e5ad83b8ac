/*
 * Builds, in code, the view shown for one centre: a Grid with a top separator, a title, an
 * expandable workspaces section, an expandable services section and a bottom separator, stacked in
 * five rows. Each section pairs a header Grid (caption label plus a chevron image) with a
 * StackLayout that renders the bound item list through a shared item template. LoadDataTemplate
 * drives the build and calls the helper methods for the repeated header, chevron and list parts.
 * Styles, colours, converters and templates come from FindResource, which searches the
 * parentValues array first and then the application resources, so parentValues must be set before
 * LoadDataTemplate runs.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Search.Components;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

        public sealed partial class ProductsAndServicesItemTemplate : Grid
        {
                private sealed partial class CentreSummaryTemplateLoader
                {
                        /// <summary>
                        /// Objects that FindResource searches in array order; it must be assigned
                        /// before LoadDataTemplate, because a foreach over a null array throws, and
                        /// only entries that are VisualElements with a Resources dictionary add any
                        /// values.
                        /// </summary>
                        internal object[] parentValues;

                        /// <summary>
                        /// Each call builds a new, independent element tree and returns its root
                        /// Grid; bindings without an explicit source resolve against whatever
                        /// BindingContext the root later inherits.
                        /// </summary>
                        internal object LoadDataTemplate()
                        {
                                // Both section layouts are created up front so they can be
                                // registered in the name scope before they are configured further
                                // down.
                                var workspacesLayout = new ExpandableLayout();
                                var servicesLayout = new ExpandableLayout();
                                var root = new Grid();

                                var nameScope = new NameScope();
                                // Attaching the scope to root lets the two registered layouts be
                                // found by name within this tree only.
                                NameScope.SetNameScope(root, nameScope);
                                ((INameScope)nameScope).RegisterName("workspacesLayout", workspacesLayout);
                                // The name is copied into StyleId only when no StyleId was set, so
                                // an existing value is kept.
                                if (workspacesLayout.StyleId == null) workspacesLayout.StyleId = "workspacesLayout";
                                ((INameScope)nameScope).RegisterName("servicesLayout", servicesLayout);
                                if (servicesLayout.StyleId == null) servicesLayout.StyleId = "servicesLayout";

                                // Rows are 0 top separator, 1 title, 2 workspaces, 3 services and
                                // 4 bottom separator; the first four size to their content.
                                root.RowSpacing = 0.0;
                                root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                                root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                                root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                                root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                                // The last row is fixed at one unit high and holds only the bottom
                                // separator.
                                root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

                                var topSeparator = new HorizontalSeparator();
                                Grid.SetRow(topSeparator, 0);
                                root.Children.Add(topSeparator);

                                var centerTitle = new CenterTitleView();
                                Grid.SetRow(centerTitle, 1);
                                // Padding is set through the bindable property, giving 16 on every
                                // side.
                                centerTitle.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(16));
                                centerTitle.AutomationId = "CenterTitleComponent";
                                centerTitle.SetBinding(CenterTitleView.CenterNameProperty, new Binding("CentreName"));
                                centerTitle.SetBinding(CenterTitleView.LocationProperty, new Binding("CentreDescription"));
                                root.Children.Add(centerTitle);

                                // Workspaces section
                                Grid.SetRow(workspacesLayout, 2);
                                workspacesLayout.AutomationId = "WorkspacesLayout";
                                workspacesLayout.SetBinding(ExpandableLayout.IsExpandedProperty, new Binding("IsWorkspacesExpanded"));
                                // The section shows only when the NotZeroConverter result for
                                // WorkspaceCount is true; if the resource is missing, FindResource
                                // returns null and the binding has no converter.
                                workspacesLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("WorkspaceCount", converter: (IValueConverter)FindResource("NotZeroConverter")));

                                // The header gives the separator its own auto-height row above a
                                // 70-high row that holds the caption and the chevron.
                                var workspacesHeader = CreateHeaderGrid();

                                var workspacesSeparator = new HorizontalSeparator();
                                Grid.SetRow(workspacesSeparator, 0);
                                // Spanning both header columns stretches the separator across the
                                // caption column and the 50-wide chevron column.
                                Grid.SetColumnSpan(workspacesSeparator, 2);
                                workspacesSeparator.IsVisible = true;
                                workspacesHeader.Children.Add(workspacesSeparator);

                                var workspacesLabel = new Label();
                                Grid.SetRow(workspacesLabel, 1);
                                Grid.SetColumn(workspacesLabel, 0);
                                workspacesLabel.Margin = new Thickness(16, 23, 16, 23);
                                workspacesLabel.AutomationId = "WorkspacesLabel";
                                workspacesLabel.Style = (Style)FindResource("BodyTextBlack");
                                // The caption is produced by TextWithCountConverter from the
                                // count, with the translated word passed as the converter
                                // parameter; that translation is looked up once, while the tree is
                                // built.
                                workspacesLabel.SetBinding(Label.TextProperty, new Binding(
                                        "WorkspaceCount",
                                        converter: (IValueConverter)FindResource("TextWithCountConverter"),
                                        converterParameter: Translate("ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.WORKSPACES")));
                                workspacesLabel.VerticalOptions = LayoutOptions.Center;
                                workspacesHeader.Children.Add(workspacesLabel);

                                // The chevron goes in header column 1, the fixed 50-wide column,
                                // so it lines up at the right edge.
                                var workspacesImage = CreateExpandImage(workspacesLayout, 1, new Thickness(16, 0), "ExpandWorkspacesImage");
                                workspacesHeader.Children.Add(workspacesImage);

                                // The header is the part that stays visible, and the bound item
                                // list is the part that expands under it.
                                workspacesLayout.ExpandableParentView = workspacesHeader;
                                workspacesLayout.ExpandableChildView = CreateItemsLayout("Workspaces", workspacesLayout);
                                root.Children.Add(workspacesLayout);

                                // Services section
                                Grid.SetRow(servicesLayout, 3);
                                servicesLayout.AutomationId = "ServicesLayout";
                                servicesLayout.SetBinding(ExpandableLayout.IsExpandedProperty, new Binding("IsServicesExpanded"));
                                // Unlike the workspaces section, which depends on its count, this
                                // section's visibility comes straight from the CanShowServices
                                // flag.
                                servicesLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanShowServices"));

                                var servicesHeader = CreateHeaderGrid();

                                var servicesSeparator = new HorizontalSeparator();
                                Grid.SetRow(servicesSeparator, 0);
                                Grid.SetColumnSpan(servicesSeparator, 3);
                                servicesSeparator.IsVisible = true;
                                servicesHeader.Children.Add(servicesSeparator);

                                var servicesLabel = new Label();
                                Grid.SetRow(servicesLabel, 1);
                                Grid.SetColumn(servicesLabel, 0);
                                servicesLabel.Margin = new Thickness(16, 23, 16, 23);
                                servicesLabel.AutomationId = "ServicesLabel";
                                servicesLabel.HorizontalOptions = LayoutOptions.Start;
                                servicesLabel.Style = (Style)FindResource("BodyTextBlack");
                                servicesLabel.VerticalOptions = LayoutOptions.Center;

                                // The caption is assembled from four spans, and only the count
                                // span is bound; with a ServiceCount of 3 the label reads as the
                                // translated word followed by " (3)".
                                var servicesText = new FormattedString();
                                servicesText.Spans.Add(new Span { Text = (string)Translate("ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.SERVICES") });
                                servicesText.Spans.Add(new Span { Text = " (" });
                                var serviceCountSpan = new Span();
                                serviceCountSpan.SetBinding(Span.TextProperty, new Binding("ServiceCount"));
                                servicesText.Spans.Add(serviceCountSpan);
                                servicesText.Spans.Add(new Span { Text = ")" });
                                servicesLabel.FormattedText = servicesText;
                                servicesHeader.Children.Add(servicesLabel);

                                var servicesImage = CreateExpandImage(servicesLayout, 2, new Thickness(15, 0), "ExpandServicesImage");
                                // The chevron hides when ServiceCount is zero, but the section
                                // itself can still show, because its visibility comes from
                                // CanShowServices.
                                servicesImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("ServiceCount", converter: (IValueConverter)FindResource("NotZeroConverter")));
                                servicesHeader.Children.Add(servicesImage);

                                servicesLayout.ExpandableParentView = servicesHeader;
                                servicesLayout.ExpandableChildView = CreateItemsLayout("Services", servicesLayout);
                                root.Children.Add(servicesLayout);

                                var bottomSeparator = new HorizontalSeparator();
                                Grid.SetRow(bottomSeparator, 4);
                                root.Children.Add(bottomSeparator);

                                return root;
                        }

                        /// <summary>
                        /// Both section headers use this shape: a star-width caption column, a
                        /// 50-wide chevron column, an auto row for the separator and a 70-high
                        /// content row.
                        /// </summary>
                        private Grid CreateHeaderGrid()
                        {
                                var header = new Grid();
                                header.BackgroundColor = (Color)FindResource("LightBackgroundColor");
                                header.RowSpacing = 0.0;
                                header.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                                header.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70) });
                                header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                                header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
                                return header;
                        }

                        /// <summary>
                        /// The chevron sits in header row 1 at the given column and rests at 90
                        /// degrees; while the owning layout is expanded, a trigger turns it to -90
                        /// degrees, and the resting rotation returns when the trigger no longer
                        /// matches.
                        /// </summary>
                        private Image CreateExpandImage(ExpandableLayout layout, int column, Thickness margin, string automationId)
                        {
                                var image = new Image();
                                Grid.SetRow(image, 1);
                                Grid.SetColumn(image, column);
                                image.Margin = margin;
                                image.AutomationId = automationId;
                                image.HorizontalOptions = LayoutOptions.End;
                                image.Rotation = 90.0;
                                image.VerticalOptions = LayoutOptions.Center;
                                // The icon is drawn from the icon font resource at size 12 in the
                                // primary colour, so it scales and recolours like text.
                                image.Source = new FontImageSource
                                {
                                        FontFamily = (string)FindResource("PantheonIcons"),
                                        Glyph = @"",
                                        Size = 12,
                                        Color = (Color)FindResource("PrimaryColor")
                                };

                                // The trigger binds to the section layout itself rather than to
                                // the BindingContext, so the chevron follows the layout's own
                                // IsExpanded state and needs no view-model property.
                                var expandedTrigger = new DataTrigger(typeof(Image))
                                {
                                        Binding = new Binding("IsExpanded", source: layout),
                                        Value = "True"
                                };
                                // Only the rotation changes while the trigger applies; every other
                                // image setting stays as built above.
                                expandedTrigger.Setters.Add(new Setter { Property = VisualElement.RotationProperty, Value = -90.0 });
                                image.Triggers.Add(expandedTrigger);
                                return image;
                        }

                        /// <summary>
                        /// Builds the item list for a section: each item is rendered with the
                        /// CategoryItemTemplate resource, and itemsPath names the collection
                        /// property on the BindingContext, such as "Workspaces" or "Services".
                        /// </summary>
                        private StackLayout CreateItemsLayout(string itemsPath, ExpandableLayout layout)
                        {
                                var items = new StackLayout();
                                items.BackgroundColor = (Color)FindResource("LightBackgroundColor");
                                items.SetValue(BindableLayout.ItemTemplateProperty, FindResource("CategoryItemTemplate"));
                                items.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(itemsPath));
                                // The list is visible only while its layout's IsExpanded is true,
                                // so a collapsed section shows just its header.
                                items.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpanded", source: layout));
                                // Zero spacing lets the item rows sit flush against each other.
                                items.Spacing = 0.0;
                                return items;
                        }

                        /// <summary>
                        /// Returns the first match for key, checking each parent's own Resources in
                        /// array order and then the application resources; earlier parents win when
                        /// the same key appears more than once.
                        /// </summary>
                        private object FindResource(string key)
                        {
                                foreach (object parent in parentValues)
                                {
                                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                                        {
                                                return value;
                                        }
                                }

                                // Application.Current is checked first, so a missing application
                                // instance leads to a null result instead of an exception.
                                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
                                {
                                        return applicationValue;
                                }

                                // Callers cast this result directly, so a missing key becomes a
                                // null style, converter or template, while the casts to Color
                                // throw on null.
                                return null;
                        }

                        /// <summary>
                        /// The extension is called with a null service provider and IsUppercase set
                        /// to false, so the looked-up text is returned with its casing unchanged.
                        /// </summary>
                        private static object Translate(string key)
                        {
                                var translation = new StaticTranslateExtension
                                {
                                        IsUppercase = false,
                                        Key = key
                                };
                                return ((IMarkupExtension)translation).ProvideValue(null);
                        }
                }
        }
}
