using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.Api;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    [ContentProperty(nameof(Key))]
    public class FlowDirectionExtension : IMarkupExtension
    {
        /// <summary>
        /// Gets or sets the kind of value to provide for the current flow direction.
        /// </summary>
        /// <value>The key.</value>
        public FlowDirectionType Key { get; set; }

        /// <summary>
        /// Starts from the helper's default for Key and overrides only TextAlignment, which becomes
        /// End for right-to-left languages.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Return value is oriention get from dictionnary
            object retVal = FlowDirectionHelper.GetDefaultValue(Key);

            // The language flow is read once, when the XAML is loaded, so the value does not
            // change if the language changes afterwards.
            FlowDirection direction = PantheonServices.GetDataApiManager().Language.GetLanguageFlow;

            if (direction == FlowDirection.RightToLeft)
            {
                switch (Key)
                {
                    case FlowDirectionType.TextAlignment:
                        retVal = TextAlignment.End;
                        break;
                }
            }

            return retVal;
        }
    }
}
