// DynamicTranslateExtension, the XAML's {ext:DynamicTranslate Key=...}: a translation that follows language changes.
using System;

using DryIoc;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    /// <summary>
    /// Binds to the translator's text for Key, so the value changes when the translator reports
    /// new translations (StaticTranslate reads it once).
    /// </summary>
    [ContentProperty(nameof(Key))]
    public sealed class DynamicTranslateExtension : IMarkupExtension<BindingBase>
    {
        public string Key { get; set; }

        public BindingBase ProvideValue(IServiceProvider serviceProvider)
            => new Binding($"[{Key}]", BindingMode.OneWay, source: AppContainer.Instance.Resolve<ITranslator>());

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
