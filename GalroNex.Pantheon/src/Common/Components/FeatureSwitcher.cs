/*
 * Shows one of two views depending on whether a feature, named by FeatureId, is enabled in the
 * feature-switcher service. Setting any of its three bindable properties re-runs
 * ShouldLoadFeatureContent, which asks the service, records the outcome in one of two flags and
 * calls LoadView to assign the matching view to Content. XAML may set the properties in any order,
 * so an early call can find the chosen view still null; the later setter fixes that. For example,
 * with FeatureId set first and then FeatureEnabledContent, the second callback assigns the now-set
 * view.
 */
using System.Runtime.CompilerServices;
using DryIoc;
using GalroNex.Pantheon.Common.Components.CustomTabs;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = GalroNex.Pantheon.Core.Abstractions.Application;

    /// <summary>
    /// Child elements written inside the tag in XAML go to FeatureEnabledContent.
    /// </summary>
    [ContentProperty("FeatureEnabledContent")]
    public sealed class FeatureSwitcher : ALazyView
    {
        /// <summary>
        /// Each of the three properties shares this callback, so the choice is recomputed whenever
        /// any one of them changes.
        /// </summary>
        public static readonly BindableProperty FeatureEnabledContentProperty = BindableProperty.Create(propertyName: "FeatureEnabledContent",
            returnType: typeof(View),
            declaringType: typeof(FeatureSwitcher),
            defaultBindingMode: BindingMode.OneTime,
            propertyChanged: (view, o, n) => ((FeatureSwitcher)view).ShouldLoadFeatureContent());

        public static readonly BindableProperty FeatureDisabledContentProperty = BindableProperty.Create(propertyName: "FeatureDisabledContent",
            returnType: typeof(View),
            declaringType: typeof(FeatureSwitcher),
            defaultBindingMode: BindingMode.OneTime,
            propertyChanged: (view, o, n) => ((FeatureSwitcher)view).ShouldLoadFeatureContent());

        public static readonly BindableProperty FeatureIdProperty = BindableProperty.Create(propertyName: "FeatureId",
            returnType: typeof(string),
            declaringType: typeof(FeatureSwitcher),
            defaultBindingMode: BindingMode.OneTime,
            propertyChanged: (view, o, n) => ((FeatureSwitcher)view).ShouldLoadFeatureContent());

        private readonly IFeatureSwitcherService _featureSwitcherService;

        private bool _loadFeatureDisabledContent;

        private bool _loadFeatureEnabledContent;

        /// <summary>
        /// The service is resolved once per instance, at construction, before any property callback
        /// can use it.
        /// </summary>
        public FeatureSwitcher()
        {
            using (var scope = Application.AppContainer.Instance.OpenScope())
            {
                _featureSwitcherService = scope.Resolve<IFeatureSwitcherService>();
            }
        }

        public View FeatureEnabledContent
        {
            get => (View)GetValue(FeatureEnabledContentProperty);
            set => SetValue(FeatureEnabledContentProperty, value);
        }

        public View FeatureDisabledContent
        {
            get => (View)GetValue(FeatureDisabledContentProperty);
            set => SetValue(FeatureDisabledContentProperty, value);
        }

        public string FeatureId
        {
            get => (string)GetValue(FeatureIdProperty);
            set => SetValue(FeatureIdProperty, value);
        }

        /// <summary>
        /// Enabled content wins if both flags are set; with neither set, Content is left unchanged.
        /// </summary>
        public override void LoadView()
        {
            if (_loadFeatureEnabledContent)
            {
                Content = FeatureEnabledContent;
                return;
            }

            if (_loadFeatureDisabledContent)
            {
                Content = FeatureDisabledContent;
            }
        }

        private void ShouldLoadFeatureContent()
        {
            // With no FeatureId nothing is chosen, so setting content alone shows nothing.
            if (FeatureId != null)
            {
                // A missing configuration or a null IsEnabled counts as disabled.
                var isFeatureEnabled = _featureSwitcherService.GetFeatureConfigurationForSwitcherFromXaml(FeatureId)?.IsEnabled ?? false;
                if (isFeatureEnabled)
                {
                    // The flags are only ever set here, never cleared, so once enabled content is
                    // chosen, a later disabled result cannot replace it.
                    _loadFeatureEnabledContent = true;
                }
                else
                {
                    _loadFeatureDisabledContent = true;
                }

                LoadView();
            }
        }
    }
}
