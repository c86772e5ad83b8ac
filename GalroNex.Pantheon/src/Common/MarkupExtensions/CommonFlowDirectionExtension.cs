using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.Common.Helpers;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    /// <summary>
    /// Gives the value named by Key for the app's current flow direction. In XAML the value also
    /// follows the type of the property it is set on (a text alignment, layout options, a flow
    /// direction, a flex direction or a rotation/translation), so every key name the pages use
    /// gives a value of the right type.
    /// </summary>
    public class CommonFlowDirectionExtension : IMarkupExtension
    {
        [TypeConverter(typeof(FlowDirectionKeyTypeConverter))]
        public FlowDirectionType Key { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var helper = Core.Common.Helpers.Direction.FlowDirectionHelper.Instance;

            var targetType = ((serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget)?.TargetProperty as BindableProperty)?.ReturnType;
            if (targetType == typeof(TextAlignment))
            {
                return Key == FlowDirectionType.EndTextAlignment ? helper.EndTextAlignment : helper.StartTextAlignment;
            }
            if (targetType == typeof(LayoutOptions))
            {
                return helper.StartLayoutOptions;
            }
            if (targetType == typeof(FlowDirection))
            {
                return helper.Direction;
            }
            if (targetType == typeof(FlexDirection))
            {
                return helper.FlexRowDirection;
            }

            switch (Key)
            {
                case FlowDirectionType.StartTextAlignment:
                    return helper.StartTextAlignment;
                case FlowDirectionType.EndTextAlignment:
                    return helper.EndTextAlignment;
                case FlowDirectionType.StartLayoutOptions:
                    return helper.StartLayoutOptions;
                case FlowDirectionType.FlexRowDirection:
                    return helper.FlexRowDirection;
                case FlowDirectionType.PlusButtonTranslationX:
                    return helper.PlusButtonTranslationX;
                case FlowDirectionType.Rotation:
                    return helper.Rotation;
                default:
                    return helper.Direction;
            }
        }

        /// <summary>
        /// Reads a key name from XAML: the names of FlowDirectionType, and the pages' other names by
        /// what they give (rotations, translations, alignments); any other name gives the direction.
        /// </summary>
        private sealed class FlowDirectionKeyTypeConverter : TypeConverter
        {
            public override object ConvertFromInvariantString(string value)
            {
                if (Enum.TryParse(value, true, out FlowDirectionType key))
                {
                    return key;
                }

                if (value.IndexOf("Rotation", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return FlowDirectionType.Rotation;
                }

                if (value.IndexOf("Translation", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return FlowDirectionType.PlusButtonTranslationX;
                }

                return value.IndexOf("Alignment", StringComparison.OrdinalIgnoreCase) >= 0 || value == "Start" || value == "Left"
                    ? FlowDirectionType.StartTextAlignment
                    : FlowDirectionType.Direction;
            }
        }
    }
}
