using System;

using DryIoc;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    /// <summary>
    /// Translates Key with the app's translator; upper-cases it when IsUppercase is set and
    /// places it into StringFormat when one is given.
    /// </summary>
    public class CommonStaticTranslateExtension : IMarkupExtension<string>
    {
        public string Key { get; set; }

        public bool IsUppercase { get; set; }

        public string FallbackValue { get; set; }

        public string StringFormat { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            var translator = AppContainer.Instance.Resolve<ITranslator>();
            var text = translator.Translate(Key, FallbackValue, IsUppercase ? LetterCase.Upper : LetterCase.Default);

            return string.IsNullOrEmpty(StringFormat) ? text : string.Format(StringFormat, text);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
