/*
 * Builds the visual tree for one category row: a Grid with a full-width separator on top, and
 * below it the category name and its count in parentheses on the left, with a manage button on the
 * right. LoadDataTemplate first creates every element and markup extension and records where each
 * came from in the markup. It then sets layout values, resolves styles, names and translated text
 * through a fresh service provider for each use, wires the bindings, and adds children to their
 * parents. Each of those service providers holds a parent chain: the target and its in-template
 * ancestors, followed by the caller-supplied parentValues, so lookups can reach elements outside
 * this row. The button runs ManageCommand, found on the element named itemRoot, and passes the
 * row's CategoryItem as its parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.IO;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Search.Components;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates

{
    public sealed partial class ProductsAndServicesItemTemplate : global::Xamarin.Forms.Grid
    {
        private sealed partial class CategoryItemTemplateLoader
        {
            /// <summary>
            /// Ancestors outside this template, appended after the template's own elements in every
            /// parent chain built below. It must be set before LoadDataTemplate runs, because its
            /// Length is read unguarded and a null array would throw there.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Returns a new, independent Grid on each call, with its own NameScope and its own
            /// bindings, so rows never share element instances. The bindings resolve against
            /// whatever BindingContext the caller later gives the root, which is expected to be a
            /// CategoryItem.
            /// </summary>
            internal global::System.Object LoadDataTemplate()
            {
                global::Xamarin.Forms.RowDefinition __rowdefinition1;
                // Each element is registered with its source file and position in the markup so
                // diagnostic tools can map the live object back to the markup. Registration does
                // not change layout or behaviour.
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__rowdefinition1 = new global::Xamarin.Forms.RowDefinition(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 27, 26);
                global::Xamarin.Forms.RowDefinition __rowdefinition2;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__rowdefinition2 = new global::Xamarin.Forms.RowDefinition(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 28, 26);
                global::Xamarin.Forms.ColumnDefinition __columndefinition1;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__columndefinition1 = new global::Xamarin.Forms.ColumnDefinition(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 31, 26);
                global::Xamarin.Forms.ColumnDefinition __columndefinition2;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__columndefinition2 = new global::Xamarin.Forms.ColumnDefinition(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 32, 26);
                // The separator sits in the top row and is the first child added to the root.
                global::GalroNex.Pantheon.Common.Components.HorizontalSeparator __horizontalSeparator1;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__horizontalSeparator1 = new global::GalroNex.Pantheon.Common.Components.HorizontalSeparator(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 35, 22);
                // Markup extensions are created up front and configured only when their target
                // element is being filled in further down.
                global::Xamarin.Forms.Xaml.StaticResourceExtension __StaticResourceExtension1;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__StaticResourceExtension1 = new global::Xamarin.Forms.Xaml.StaticResourceExtension(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 50, 29);
                global::Xamarin.Forms.Xaml.BindingExtension __BindingExtension1;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__BindingExtension1 = new global::Xamarin.Forms.Xaml.BindingExtension(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 51, 29);
                global::Xamarin.Forms.Label __label1;
                // The name label. It is created after its style and binding extensions but before
                // the StackLayout that will contain it.
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__label1 = new global::Xamarin.Forms.Label(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 47, 26);
                global::Xamarin.Forms.Xaml.StaticResourceExtension __StaticResourceExtension2;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__StaticResourceExtension2 = new global::Xamarin.Forms.Xaml.StaticResourceExtension(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 56, 29);
                global::Xamarin.Forms.Xaml.BindingExtension __BindingExtension2;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__BindingExtension2 = new global::Xamarin.Forms.Xaml.BindingExtension(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 57, 29);
                global::Xamarin.Forms.Label __label2;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__label2 = new global::Xamarin.Forms.Label(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 54, 26);
                global::Xamarin.Forms.StackLayout __stackLayout1;
                // The horizontal stack that holds the name label and the count label side by side.
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__stackLayout1 = new global::Xamarin.Forms.StackLayout(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 40, 22);
                global::Xamarin.Forms.Xaml.ReferenceExtension __ReferenceExtension1;
                // This reference and the binding after it are both recorded at the same markup
                // position because they come from one attribute: a binding whose Source is an
                // x:Reference.
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__ReferenceExtension1 = new global::Xamarin.Forms.Xaml.ReferenceExtension(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 67, 25);
                global::Xamarin.Forms.Xaml.BindingExtension __BindingExtension3;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__BindingExtension3 = new global::Xamarin.Forms.Xaml.BindingExtension(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 67, 25);
                global::Xamarin.Forms.Xaml.BindingExtension __BindingExtension4;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__BindingExtension4 = new global::Xamarin.Forms.Xaml.BindingExtension(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 68, 25);
                global::Xamarin.Forms.Xaml.StaticResourceExtension __StaticResourceExtension3;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__StaticResourceExtension3 = new global::Xamarin.Forms.Xaml.StaticResourceExtension(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 69, 25);
                global::GalroNex.Pantheon.Common.MarkupExtensions.StaticTranslateExtension __StaticTranslateExtension1;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__StaticTranslateExtension1 = new global::GalroNex.Pantheon.Common.MarkupExtensions.StaticTranslateExtension(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 70, 25);
                global::Xamarin.Forms.Button __button1;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__button1 = new global::Xamarin.Forms.Button(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 62, 22);
                global::Xamarin.Forms.Grid __root;
                // The root Grid is created last among the elements but becomes the object this
                // method returns.
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__root = new global::Xamarin.Forms.Grid(), new global::System.Uri("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml;assembly=GalroNex.Pantheon", global::System.UriKind.RelativeOrAbsolute), 25, 18);
                // A fresh scope is created for each row. No names are registered in it here, so
                // the itemRoot lookup further down must be found through the elements reached by
                // parentValues.
                global::Xamarin.Forms.Internals.NameScope __nameScope = new global::Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(__root, __nameScope);
                // With zero row spacing the separator row and the content row touch, leaving no
                // gap between them.
                __root.SetValue(global::Xamarin.Forms.Grid.RowSpacingProperty, 0d);
                // Both rows are Auto, so each is exactly as tall as its content: row 0 is as tall
                // as the separator, and row 1 is the taller of the stack (including its margins)
                // and the button.
                __rowdefinition1.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto"));
                ((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.RowDefinition>)__root.GetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty)).Add(__rowdefinition1);
                __rowdefinition2.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto"));
                ((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.RowDefinition>)__root.GetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty)).Add(__rowdefinition2);
                // Column 0 is star-sized and takes whatever width the Auto column 1 leaves. For
                // example, a 400-wide row with a 100-wide button gives the text 300.
                __columndefinition1.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*"));
                ((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.ColumnDefinition>)__root.GetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty)).Add(__columndefinition1);
                __columndefinition2.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto"));
                ((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.ColumnDefinition>)__root.GetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty)).Add(__columndefinition2);
                // Row 0 with a column span of 2 stretches the separator across both columns. The
                // Thickness(8, 0) insets it 8 units from the left and right.
                __horizontalSeparator1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                __horizontalSeparator1.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 2);
                __horizontalSeparator1.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(8d, 0d));
                ((global::System.Collections.Generic.ICollection<global::Xamarin.Forms.View>)__root.Children).Add(__horizontalSeparator1);
                // The stack goes in row 1, column 0. Its margin is 16 on the left and 23 above and
                // below, which sets the height of row 1 unless the button is taller.
                __stackLayout1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                __stackLayout1.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                __stackLayout1.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(16d, 23d, 0d, 23d));
                __stackLayout1.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
                // The 4-unit spacing is the gap between the name label and the count label.
                __stackLayout1.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 4d);
                // This gives UI automation a fixed identifier for the name label; the count label
                // gets none.
                __label1.SetValue(global::Xamarin.Forms.Element.AutomationIdProperty, "CategoryItem");
                __label1.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                // The HeaderLabel style is looked up by key at load time, not tracked afterwards.
                // A later change to the resource does not restyle this label.
                __StaticResourceExtension1.Key = "HeaderLabel";
                global::Xamarin.Forms.Xaml.StaticResourceExtension __valueProvider5 = __StaticResourceExtension1;
                // The provider and its alias are the same object; every Add below fills one
                // service container that is handed to ProvideValue.
                var __xamlServiceProvider4 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider4 = __xamlServiceProvider4;
                var __pvdProdISp11 = typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget);
                // The parent chain is the target label, then its stack, then the root, then
                // parentValues. For example, two parentValues give an array of 5, with the
                // caller's objects at indices 3 and 4. Resource lookup walks this chain outward
                // until it finds the key.
                var __params16 = new object[parentValues.Length + 3];
                global::System.Array.Copy(parentValues, 0, __params16, 3, parentValues.Length);
                __params16[0] = __label1;
                __params16[1] = __stackLayout1;
                __params16[2] = __root;
                // This tells the extension which object and property it is producing a value for,
                // here the label's Style, and which name scope to use.
                var __pvt118 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(__params16, global::Xamarin.Forms.VisualElement.StyleProperty, __nameScope);
                object __value12 = __pvt118;
                __service_provider4.Add(__pvdProdISp11, __pvt118);
                // The same provider is also registered as the reference provider, so name lookups
                // made during ProvideValue walk this same chain.
                __xamlServiceProvider4.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __value12);
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider6 = __xamlServiceProvider4;
                var __IXTRProdISp11 = typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver);
                // Maps the markup's namespace prefixes to CLR namespaces so any type name an
                // extension needs to resolve can be found. The same mapping is rebuilt for each
                // extension below.
                var __nsmgr11 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                __nsmgr11.Add("", "http://xamarin.com/schemas/2014/forms");
                __nsmgr11.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                __nsmgr11.Add("components", "clr-namespace:GalroNex.Pantheon.Common.Components");
                __nsmgr11.Add("converters", "clr-namespace:GalroNex.Pantheon.Common.Converters");
                __nsmgr11.Add("coreUtils", "clr-namespace:GalroNex.Pantheon.Core.Common.Utils;assembly=GalroNex.Pantheon.Core");
                __nsmgr11.Add("markupExtensions", "clr-namespace:GalroNex.Pantheon.Common.MarkupExtensions;assembly=GalroNex.Pantheon");
                __nsmgr11.Add("productsAndServicesModels", "clr-namespace:GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;assembly=GalroNex.Pantheon.Models");
                __nsmgr11.Add("searchComponents", "clr-namespace:GalroNex.Pantheon.Search.Components;assembly=GalroNex.Pantheon");
                // Unqualified type names are resolved against the assembly that contains this
                // loader class.
                __service_provider6.Add(__IXTRProdISp11, new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__nsmgr11, typeof(global::GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates.ProductsAndServicesItemTemplate.CategoryItemTemplateLoader).GetTypeInfo().Assembly));
                // The markup position stored here is used to locate the problem in any error
                // raised while resolving this extension.
                __xamlServiceProvider4.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(50, 29)));
                // The cast on the next step throws InvalidCastException if the resource found
                // under HeaderLabel is not a Style.
                object __resource9 = __valueProvider5.ProvideValue(__xamlServiceProvider4);
                __label1.Style = (global::Xamarin.Forms.Style)__resource9;
                // Path names the property for the binding's description. The actual reads and
                // writes go through the typed delegates set next, not through reflection.
                __BindingExtension1.Path = "Name";
                // The getter returns the value paired with true, which marks it as successfully
                // resolved. The setter writes back to Name only if the binding mode pushes values
                // from target to source.
                __BindingExtension1.TypedBinding = new global::Xamarin.Forms.Internals.TypedBinding<global::GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.CategoryItem, string>(root => {
                    return (root.Name, true);
                }, (root, value) => {
                    root.Name = value;
                }, new global::System.Tuple<global::System.Func<global::GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.CategoryItem, object>, string>[]{
                    new global::System.Tuple<global::System.Func<global::GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.CategoryItem, object>, string>(root => root.Name, "Name"),
                });
                // No service provider is passed because the binding is already fully described by
                // Path and TypedBinding.
                global::Xamarin.Forms.BindingBase __binding1 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__BindingExtension1).ProvideValue(null);
                // The label's Text now follows the Name of whatever CategoryItem is the row's
                // BindingContext.
                __label1.SetBinding(global::Xamarin.Forms.Label.TextProperty, __binding1);
                // Center vertical alignment keeps both labels aligned on one baseline area when
                // their heights differ.
                __label1.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                ((global::Xamarin.Forms.Layout<global::Xamarin.Forms.View>)__stackLayout1).Children.Add(__label1);
                // The count label shares the HeaderLabel style but has no AutomationId.
                __label2.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                __StaticResourceExtension2.Key = "HeaderLabel";
                // This style is resolved the same way as the first label's, with the second label
                // at the head of the parent chain.
                global::Xamarin.Forms.Xaml.StaticResourceExtension __valueProvider9 = __StaticResourceExtension2;
                var __xamlServiceProvider8 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider8 = __xamlServiceProvider8;
                var __pvdProdISp15 = typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget);
                // This parent chain has the same three-plus-parentValues shape as before, with the
                // count label as the target.
                var __params20 = new object[parentValues.Length + 3];
                global::System.Array.Copy(parentValues, 0, __params20, 3, parentValues.Length);
                __params20[0] = __label2;
                __params20[1] = __stackLayout1;
                __params20[2] = __root;
                var __pvt154 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(__params20, global::Xamarin.Forms.VisualElement.StyleProperty, __nameScope);
                object __value16 = __pvt154;
                __service_provider8.Add(__pvdProdISp15, __pvt154);
                __xamlServiceProvider8.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __value16);
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider10 = __xamlServiceProvider8;
                var __IXTRProdISp15 = typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver);
                var __nsmgr15 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                __nsmgr15.Add("", "http://xamarin.com/schemas/2014/forms");
                __nsmgr15.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                __nsmgr15.Add("components", "clr-namespace:GalroNex.Pantheon.Common.Components");
                __nsmgr15.Add("converters", "clr-namespace:GalroNex.Pantheon.Common.Converters");
                __nsmgr15.Add("coreUtils", "clr-namespace:GalroNex.Pantheon.Core.Common.Utils;assembly=GalroNex.Pantheon.Core");
                __nsmgr15.Add("markupExtensions", "clr-namespace:GalroNex.Pantheon.Common.MarkupExtensions;assembly=GalroNex.Pantheon");
                __nsmgr15.Add("productsAndServicesModels", "clr-namespace:GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;assembly=GalroNex.Pantheon.Models");
                __nsmgr15.Add("searchComponents", "clr-namespace:GalroNex.Pantheon.Search.Components;assembly=GalroNex.Pantheon");
                __service_provider10.Add(__IXTRProdISp15, new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__nsmgr15, typeof(global::GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates.ProductsAndServicesItemTemplate.CategoryItemTemplateLoader).GetTypeInfo().Assembly));
                // The recorded markup position points at the count label's style attribute.
                __xamlServiceProvider8.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(56, 29)));
                object __resource21 = __valueProvider9.ProvideValue(__xamlServiceProvider8);
                __label2.Style = (global::Xamarin.Forms.Style)__resource21;
                // The StringFormat wraps the count in parentheses: a Count of 5 displays as "(5)",
                // and 0 displays as "(0)".
                __BindingExtension2.StringFormat = "({0})";
                __BindingExtension2.Path = "Count";
                // This binding is typed as int, so the getter returns the raw count and
                // StringFormat turns it into text.
                __BindingExtension2.TypedBinding = new global::Xamarin.Forms.Internals.TypedBinding<global::GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.CategoryItem, int>(root => {
                    return (root.Count, true);
                }, (root, value) => {
                    // The setter writes back only if the binding mode pushes from the label to the
                    // model; it is not used for the default one-way display.
                    root.Count = value;
                }, new global::System.Tuple<global::System.Func<global::GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.CategoryItem, object>, string>[]{
                    new global::System.Tuple<global::System.Func<global::GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.CategoryItem, object>, string>(root => root.Count, "Count"),
                });
                global::Xamarin.Forms.BindingBase __binding2 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__BindingExtension2).ProvideValue(null);
                __label2.SetBinding(global::Xamarin.Forms.Label.TextProperty, __binding2);
                __label2.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                ((global::Xamarin.Forms.Layout<global::Xamarin.Forms.View>)__stackLayout1).Children.Add(__label2);
                ((global::System.Collections.Generic.ICollection<global::Xamarin.Forms.View>)__root.Children).Add(__stackLayout1);
                // The button occupies row 1, column 1, the Auto column, so its own width sets that
                // column's width.
                __button1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                __button1.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                // The 16-unit right margin mirrors the stack's 16-unit left margin, giving equal
                // insets on both sides of the row.
                __button1.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 0d, 16d, 0d));
                // This gives UI automation a fixed identifier for the button.
                __button1.SetValue(global::Xamarin.Forms.Element.AutomationIdProperty, "ManageButton");
                // Names the element to find. The lookup uses the provider built below and has to
                // succeed through parentValues, since this row's scope holds no names.
                __ReferenceExtension1.Name = "itemRoot";
                global::Xamarin.Forms.Xaml.ReferenceExtension __valueProvider13 = __ReferenceExtension1;
                var __xamlServiceProvider12 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider12 = __xamlServiceProvider12;
                var __pvdProdISp19 = typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget);
                // Here the head of the chain is the binding extension itself, because the
                // reference result becomes that extension's Source and not a property of the
                // button.
                var __params24 = new object[parentValues.Length + 3];
                global::System.Array.Copy(parentValues, 0, __params24, 3, parentValues.Length);
                __params24[0] = __BindingExtension3;
                __params24[1] = __button1;
                __params24[2] = __root;
                // The target property is the CLR Source property of BindingExtension, found by
                // reflection, rather than a bindable property on an element.
                var __pvt190 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(__params24, typeof(global::Xamarin.Forms.Xaml.BindingExtension).GetRuntimeProperty("Source"), __nameScope);
                object __value20 = __pvt190;
                __service_provider12.Add(__pvdProdISp19, __pvt190);
                __xamlServiceProvider12.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __value20);
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider14 = __xamlServiceProvider12;
                var __IXTRProdISp19 = typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver);
                var __nsmgr19 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                __nsmgr19.Add("", "http://xamarin.com/schemas/2014/forms");
                __nsmgr19.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                __nsmgr19.Add("components", "clr-namespace:GalroNex.Pantheon.Common.Components");
                __nsmgr19.Add("converters", "clr-namespace:GalroNex.Pantheon.Common.Converters");
                __nsmgr19.Add("coreUtils", "clr-namespace:GalroNex.Pantheon.Core.Common.Utils;assembly=GalroNex.Pantheon.Core");
                __nsmgr19.Add("markupExtensions", "clr-namespace:GalroNex.Pantheon.Common.MarkupExtensions;assembly=GalroNex.Pantheon");
                __nsmgr19.Add("productsAndServicesModels", "clr-namespace:GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;assembly=GalroNex.Pantheon.Models");
                __nsmgr19.Add("searchComponents", "clr-namespace:GalroNex.Pantheon.Search.Components;assembly=GalroNex.Pantheon");
                __service_provider14.Add(__IXTRProdISp19, new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__nsmgr19, typeof(global::GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates.ProductsAndServicesItemTemplate.CategoryItemTemplateLoader).GetTypeInfo().Assembly));
                __xamlServiceProvider12.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(67, 25)));
                // The referenced element is resolved here, and the result must be assigned to
                // Source before ProvideValue builds the binding.
                object __resource23 = __valueProvider13.ProvideValue(__xamlServiceProvider12);
                // With an explicit Source, the command is read from the referenced element and not
                // from the row's CategoryItem context.
                __BindingExtension3.Source = __resource23;
                // No typed delegates are set for this binding, so ManageCommand is resolved by
                // name at runtime on the referenced object.
                __BindingExtension3.Path = "ManageCommand";
                global::Xamarin.Forms.BindingBase __binding3 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__BindingExtension3).ProvideValue(null);
                // Clicking the button executes whatever command that path yields; a null command
                // leaves the button with no action.
                __button1.SetBinding(global::Xamarin.Forms.Button.CommandProperty, __binding3);
                // The getter returns the source object itself, an identity binding, so the
                // parameter is the whole CategoryItem. With no setter and no handlers, it updates
                // only when the BindingContext itself changes.
                __BindingExtension4.TypedBinding = new global::Xamarin.Forms.Internals.TypedBinding<global::GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.CategoryItem, global::GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.CategoryItem>(root => {
                    return (root, true);
                }, setter: null, null);
                global::Xamarin.Forms.BindingBase __binding4 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__BindingExtension4).ProvideValue(null);
                // The command therefore receives the row's CategoryItem, which tells it which
                // category was chosen.
                __button1.SetBinding(global::Xamarin.Forms.Button.CommandParameterProperty, __binding4);
                // The button style is looked up by key and cast to Style in the same way as the
                // label styles.
                __StaticResourceExtension3.Key = "TertiaryHeaderButton";
                global::Xamarin.Forms.Xaml.StaticResourceExtension __valueProvider17 = __StaticResourceExtension3;
                var __xamlServiceProvider16 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider16 = __xamlServiceProvider16;
                var __pvdProdISp23 = typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget);
                // The chain is only the button and the root, since the button is a direct child of
                // the root. For example, two parentValues give an array of 4.
                var __params28 = new object[parentValues.Length + 2];
                global::System.Array.Copy(parentValues, 0, __params28, 2, parentValues.Length);
                __params28[0] = __button1;
                __params28[1] = __root;
                // The target is the button's Style property.
                var __pvt226 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(__params28, global::Xamarin.Forms.VisualElement.StyleProperty, __nameScope);
                object __value24 = __pvt226;
                __service_provider16.Add(__pvdProdISp23, __pvt226);
                __xamlServiceProvider16.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __value24);
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider18 = __xamlServiceProvider16;
                var __IXTRProdISp23 = typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver);
                var __nsmgr23 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                __nsmgr23.Add("", "http://xamarin.com/schemas/2014/forms");
                __nsmgr23.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                __nsmgr23.Add("components", "clr-namespace:GalroNex.Pantheon.Common.Components");
                __nsmgr23.Add("converters", "clr-namespace:GalroNex.Pantheon.Common.Converters");
                __nsmgr23.Add("coreUtils", "clr-namespace:GalroNex.Pantheon.Core.Common.Utils;assembly=GalroNex.Pantheon.Core");
                __nsmgr23.Add("markupExtensions", "clr-namespace:GalroNex.Pantheon.Common.MarkupExtensions;assembly=GalroNex.Pantheon");
                __nsmgr23.Add("productsAndServicesModels", "clr-namespace:GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;assembly=GalroNex.Pantheon.Models");
                __nsmgr23.Add("searchComponents", "clr-namespace:GalroNex.Pantheon.Search.Components;assembly=GalroNex.Pantheon");
                __service_provider18.Add(__IXTRProdISp23, new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__nsmgr23, typeof(global::GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates.ProductsAndServicesItemTemplate.CategoryItemTemplateLoader).GetTypeInfo().Assembly));
                // The recorded markup position points at the button's style attribute.
                __xamlServiceProvider16.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(69, 25)));
                object __resource25 = __valueProvider17.ProvideValue(__xamlServiceProvider16);
                __button1.Style = (global::Xamarin.Forms.Style)__resource25;
                // IsUppercase is set before the key, and both are read when ProvideValue runs
                // below, not when they are assigned.
                __StaticTranslateExtension1.IsUppercase = true;
                // The translation key is resolved once, at load time, into the button's text.
                __StaticTranslateExtension1.Key = "ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.MANAGE_ACTION";
                global::GalroNex.Pantheon.Common.MarkupExtensions.StaticTranslateExtension __valueProvider21 = __StaticTranslateExtension1;
                var __xamlServiceProvider20 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider20 = __xamlServiceProvider20;
                var __pvdProdISp27 = typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget);
                var __params32 = new object[parentValues.Length + 2];
                global::System.Array.Copy(parentValues, 0, __params32, 2, parentValues.Length);
                __params32[0] = __button1;
                __params32[1] = __root;
                // The target property is the button's Text, so the extension is told it is
                // producing a string for a Button.
                var __pvt262 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(__params32, global::Xamarin.Forms.Button.TextProperty, __nameScope);
                object __value28 = __pvt262;
                __service_provider20.Add(__pvdProdISp27, __pvt262);
                __xamlServiceProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __value28);
                global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __service_provider22 = __xamlServiceProvider20;
                var __IXTRProdISp27 = typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver);
                var __nsmgr27 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                __nsmgr27.Add("", "http://xamarin.com/schemas/2014/forms");
                __nsmgr27.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                __nsmgr27.Add("components", "clr-namespace:GalroNex.Pantheon.Common.Components");
                __nsmgr27.Add("converters", "clr-namespace:GalroNex.Pantheon.Common.Converters");
                __nsmgr27.Add("coreUtils", "clr-namespace:GalroNex.Pantheon.Core.Common.Utils;assembly=GalroNex.Pantheon.Core");
                __nsmgr27.Add("markupExtensions", "clr-namespace:GalroNex.Pantheon.Common.MarkupExtensions;assembly=GalroNex.Pantheon");
                __nsmgr27.Add("productsAndServicesModels", "clr-namespace:GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;assembly=GalroNex.Pantheon.Models");
                __nsmgr27.Add("searchComponents", "clr-namespace:GalroNex.Pantheon.Search.Components;assembly=GalroNex.Pantheon");
                __service_provider22.Add(__IXTRProdISp27, new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__nsmgr27, typeof(global::GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates.ProductsAndServicesItemTemplate.CategoryItemTemplateLoader).GetTypeInfo().Assembly));
                __xamlServiceProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(70, 25)));
                // The extension is called through the non-generic interface, so its result comes
                // back as object and is cast to string on the next step.
                object __resource29 = ((global::Xamarin.Forms.Xaml.IMarkupExtension)__valueProvider21).ProvideValue(__xamlServiceProvider20);
                __button1.Text = (string)__resource29;
                ((global::System.Collections.Generic.ICollection<global::Xamarin.Forms.View>)__root.Children).Add(__button1);
                // The returned tree has no BindingContext yet; its bindings come alive once the
                // caller assigns a CategoryItem to it.
                return __root;
            }
        }
    }
}
