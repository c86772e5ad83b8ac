/*
 * A partial subclass of BaseTextField that adds an EditorHeight bindable property.
 */
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI;
using GalroNex.Pantheon.Configuration.Models;
using GalroNex.Pantheon.Core.Features.Localization;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms.Internals;



namespace GalroNex.Pantheon.Common.Components
{
    [Preserve(AllMembers = true)]
    public partial class MultilineTextField : BaseTextField
    {
        /// <summary>
        /// Typed as float with a default of 70. It has no change callback, so it only stores its
        /// value.
        /// </summary>
        public static readonly BindableProperty EditorHeightProperty = BindableProperty.Create(nameof(EditorHeight),
            typeof(float),
            typeof(MultilineTextField),
            70f);

    }
}
