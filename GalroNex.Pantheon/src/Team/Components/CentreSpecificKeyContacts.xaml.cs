/*
 * Code-behind for a Xamarin.Forms Grid whose child views are declared in its paired XAML markup.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;
using Direction = GalroNex.Pantheon.Core.Common.Helpers.Direction;

namespace GalroNex.Pantheon.Team.Components
{
    public sealed partial class CentreSpecificKeyContacts : Grid
    {
        /// <summary>
        /// InitializeComponent builds the XAML-declared children; without it the grid would render
        /// empty.
        /// </summary>
        public CentreSpecificKeyContacts() => InitializeComponent();
    }
}
