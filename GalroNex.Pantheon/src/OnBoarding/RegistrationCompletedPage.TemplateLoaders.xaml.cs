/*
 * Builds, in code, one horizontal row for a plan feature: a fixed-width box holding an icon-font
 * glyph image, then a word-wrapped description label. LoadDataTemplate creates the elements, fills
 * them from static resources and from bindings to a ProductPlanFeature, and returns the row. Each
 * resource, conversion and name lookup gets its context from CreateServiceProvider, which places
 * the current target objects ahead of parentValues so lookups can reach enclosing elements. The
 * label's automation ID combines the enclosing plan's name with the feature's description.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Products;
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace GalroNex.Pantheon.OnBoarding
{
	public sealed partial class RegistrationCompletedPage : BaseContentPage<RegistrationCompletedPageViewModel>
	{
		private sealed partial class PlanTemplateLoader
		{
			internal sealed partial class FeatureRowTemplateLoader
			{
				/// <summary>
				/// Returns the row as the root of one template instance, so each call yields a
				/// fresh, independent set of elements.
				/// </summary>
				internal object LoadDataTemplate()
				{
					var iconBox = new ContentView();
					var row = new StackLayout();
					var nameScope = new NameScope();
					// The name scope is attached to the row before any lookup runs, because every
					// service provider below is handed this scope.
					NameScope.SetNameScope(row, nameScope);
					var item = new FontImageSource();
					var iconImage = new Image();
					row.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
					row.SetValue(StackLayout.SpacingProperty, 16.0);
					iconBox.SetValue(VisualElement.WidthRequestProperty, 20.0);
					iconImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
					iconImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
					// The font family, color and label style are all fetched by key from
					// resources. The object arrays list the innermost target first so the lookup
					// can climb outward.
					item.FontFamily =
						(string)
						new StaticResourceExtension
						{
							Key = "PantheonIcons",
						}.ProvideValue(CreateServiceProvider(new object[] { item, iconImage, iconBox, row }, FontImageSource.FontFamilyProperty, nameScope, 83, 65));

					var bindingItem = new BindingExtension();
					bindingItem.Path = "IconCode";
					// The getter reports success only for a non-null feature; a null source yields
					// (null, false), so no glyph is taken from it. The setter ignores a null
					// source.
					bindingItem.TypedBinding = new TypedBinding<ProductPlanFeature, string>(
						src => src != null ? (src.IconCode, true) : default((string, bool)),
						(src, value) =>
						{
							if (src != null)
							{
								src.IconCode = value;
							}
						},
						new[] { new Tuple<Func<ProductPlanFeature, object>, string>(src => src, "IconCode") });
					item.SetBinding(FontImageSource.GlyphProperty, ((IMarkupExtension<BindingBase>)bindingItem).ProvideValue(null));

					// The size text is converted from the string "16" in invariant form, so the
					// result does not depend on the device culture.
					item.SetValue(FontImageSource.SizeProperty, ((IExtendedTypeConverter)new FontSizeConverter()).ConvertFromInvariantString("16", CreateServiceProvider(new object[] { item, iconImage, iconBox, row }, FontImageSource.SizeProperty, nameScope, 85, 65)));

					item.Color = (Color)
								 new StaticResourceExtension
								 {
									 Key = "DarkTextColor",
								 }.ProvideValue(CreateServiceProvider(new object[] { item, iconImage, iconBox, row }, FontImageSource.ColorProperty, nameScope, 86, 65));
					// The image source is set only after the glyph, font, size and color have been
					// configured.
					iconImage.SetValue(Image.SourceProperty, item);
					iconBox.SetValue(ContentView.ContentProperty, iconImage);
					// Children are added icon first, then label, which gives their left-to-right
					// order in the horizontal row.
					row.Children.Add(iconBox);
					var descriptionLabel = new Label();
					descriptionLabel.SetValue(Label.LineBreakModeProperty, LineBreakMode.WordWrap);
					descriptionLabel.Style =
						(Style)
						new StaticResourceExtension
						{
							Key = "BodyDarkLabel",
						}.ProvideValue(CreateServiceProvider(new object[] { descriptionLabel, row }, VisualElement.StyleProperty, nameScope, 93, 53));
					var descriptionBinding = new BindingExtension();
					descriptionBinding.Path = "Description";
					descriptionBinding.TypedBinding = new TypedBinding<ProductPlanFeature, string>(
						src => src != null ? (src.Description, true) : default((string, bool)),
						(src, value) =>
						{
							if (src != null)
							{
								src.Description = value;
							}
						},
						new[] { new Tuple<Func<ProductPlanFeature, object>, string>(src => src, "Description") });
					descriptionLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)descriptionBinding).ProvideValue(null));

					var automationIdBinding = new MultiBinding();
					// With a plan named Basic and the description Free trial, the ID becomes
					// Basic_Free trial_Feature_Label.
					automationIdBinding.StringFormat = "{0}_{1}_Feature_Label";
					var planNameBinding = new BindingExtension();

					planNameBinding.Path = "BindingContext.Content.Name";
					// The source is whatever element is registered under the name item in the name
					// scopes of the target chain, including parentValues. The local
					// FontImageSource variable of the same name is not used.
					planNameBinding.Source =
						new ReferenceExtension
						{
							Name = "item",
						}.ProvideValue(CreateServiceProvider(new object[] { planNameBinding, automationIdBinding, descriptionLabel, row }, typeof(BindingExtension).GetRuntimeProperty(nameof(BindingExtension.Source)), nameScope, 97, 105));
					automationIdBinding.Bindings.Add(((IMarkupExtension<BindingBase>)planNameBinding).ProvideValue(null));
					var featureDescriptionBinding = new BindingExtension();
					// This binding has no typed accessor, so it resolves Description by path
					// against the label's binding context.
					featureDescriptionBinding.Path = "Description";
					automationIdBinding.Bindings.Add(((IMarkupExtension<BindingBase>)featureDescriptionBinding).ProvideValue(null));
					descriptionLabel.SetBinding(Element.AutomationIdProperty, automationIdBinding);
					row.Children.Add(descriptionLabel);
					return row;
				}

				/// <summary>
				/// Gathers the services that resource, converter and reference extensions ask for:
				/// the target chain, the property being set, type resolution through the page's
				/// prefixes, and position information for error reports.
				/// </summary>
				XamlServiceProvider CreateServiceProvider(object[] targets, object targetProperty, INameScope nameScope, int lineNumber, int linePosition)
				{
					// The targets are copied ahead of parentValues so the nearest object is
					// searched first when walking outward.
					var objectAndParents = new object[targets.Length + parentValues.Length];
					Array.Copy(targets, 0, objectAndParents, 0, targets.Length);
					Array.Copy(parentValues, 0, objectAndParents, targets.Length, parentValues.Length);
					var serviceProvider = new XamlServiceProvider();
					var valueTargetProvider = new SimpleValueTargetProvider(objectAndParents, targetProperty, nameScope);
					serviceProvider.Add(typeof(IProvideValueTarget), valueTargetProvider);
					// The same provider answers both services, so the target chain also serves as
					// the search path for name lookups.
					serviceProvider.Add(typeof(IReferenceProvider), valueTargetProvider);
					var namespaceResolver = new XmlNamespaceResolver();
					namespaceResolver.Add("", "http://xamarin.com/schemas/2014/forms");
					namespaceResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
					namespaceResolver.Add("components", "clr-namespace:GalroNex.Pantheon.Common.Components");
					namespaceResolver.Add("coreUtils", "clr-namespace:GalroNex.Pantheon.Core.Common.Utils;assembly=GalroNex.Pantheon.Core");
					namespaceResolver.Add("effects", "clr-namespace:GalroNex.Pantheon.Common.Effects");
					namespaceResolver.Add("markupExtensions", "clr-namespace:GalroNex.Pantheon.Common.MarkupExtensions");
					namespaceResolver.Add("onboardingRegistrationCore", "clr-namespace:GalroNex.Pantheon.Core.ViewModels.OnBoarding;assembly=GalroNex.Pantheon.Core");
					namespaceResolver.Add("pages", "clr-namespace:GalroNex.Pantheon.Common.Pages");
					namespaceResolver.Add("products", "clr-namespace:GalroNex.Pantheon.Models.Models.Products;assembly=GalroNex.Pantheon.Models");
					namespaceResolver.Add("system", "clr-namespace:System;assembly=netstandard");
					namespaceResolver.Add("xctToolkit", "http://xamarin.com/schemas/2020/toolkit");
					// Types are resolved against the assembly containing this loader, using the
					// prefix map above.
					serviceProvider.Add(typeof(IXamlTypeResolver), new XamlTypeResolver(namespaceResolver, typeof(FeatureRowTemplateLoader).GetTypeInfo().Assembly));
					serviceProvider.Add(typeof(IXmlLineInfoProvider), new XmlLineInfoProvider(new XmlLineInfo(lineNumber, linePosition)));
					return serviceProvider;
				}
			}
		}
	}
}
