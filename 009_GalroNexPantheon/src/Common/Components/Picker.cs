using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Core.Common;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// Cross platform implementation of Picker
    /// </summary>
    public partial class Picker : View
    {
        #region Properties

        /// <summary>
        /// Backing BindableProperty. Text of the currently selected item.
        /// </summary>
        public static readonly BindableProperty SelectedTextProperty = BindableProperty.Create(
            nameof(SelectedText),
            typeof(string),
            typeof(Picker),
            propertyChanged: OnSelectedTextChanged);

        #endregion
    }
}
