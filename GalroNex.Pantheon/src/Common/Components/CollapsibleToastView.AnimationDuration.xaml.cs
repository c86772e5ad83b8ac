/*
 * Adds a fixed duration value to the partial CollapsibleToastView, shared by all its instances.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public sealed partial class CollapsibleToastView : StackLayout
    {
        /// <summary>
        /// Static readonly, so one value serves every instance and cannot change after type
        /// initialization.
        /// </summary>
        private static readonly uint _duration = 300U;
    }
}
