using System;

using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.Common.Helpers;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    /// <summary>
    /// Gives the value named by Key for the app's current flow direction.
    /// </summary>
    public class CommonFlowDirectionExtension : IMarkupExtension
    {
        public FlowDirectionType Key { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var helper = Core.Common.Helpers.Direction.FlowDirectionHelper.Instance;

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
    }
}
