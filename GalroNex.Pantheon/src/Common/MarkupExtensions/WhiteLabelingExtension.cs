// WhiteLabelingExtension, the XAML's {ext:WhiteLabeling Key=..., StringFormat=...}: the brand's white-labelling value for a key.
using System;

using DryIoc;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    /// <summary>
    /// Reads Key from the white-labelling service and places it into StringFormat when one is
    /// given; a key the brand does not set gives null.
    /// </summary>
    [ContentProperty(nameof(Key))]
    public sealed class WhiteLabelingExtension : IMarkupExtension<string>
    {
        public string Key { get; set; }

        public string StringFormat { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            if (!AppContainer.Instance.Resolve<IWhiteLabelingService>().TryGetStringValue(Key, out var value))
                return null;

            return string.IsNullOrEmpty(StringFormat) ? value : string.Format(StringFormat, value);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
