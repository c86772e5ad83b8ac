/*
 * Turns a XAML key into display text through the shared translation service. When no key is set it
 * returns a fixed placeholder, and when the target object isn't bindable it returns the key
 * itself.
 */
using System;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Translation;
using Xamarin.Forms;
namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    [ContentProperty(nameof(Key))]
    public class StaticTranslateExtension : IMarkupExtension
    {
        public string Key { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Key == null)
                return "No Key";

            if (serviceProvider != null)
            {
                var targetProvider = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));

                // Only a known non-bindable target skips translation. With no service provider or
                // no target provider, the key is still translated.
                if ((targetProvider != null) && !(targetProvider.TargetObject is BindableObject))
                    return Key;
            }

            TranslationServices ts = TranslationServices.Instance;

            return ts.Translate(Key);
        }
    }
}
