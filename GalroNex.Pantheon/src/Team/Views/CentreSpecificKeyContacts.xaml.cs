/*
 * Builds the view's controls from its XAML markup at construction.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Team.Views
{
    public partial class CentreSpecificKeyContacts
    {
    #region Constructors
    public CentreSpecificKeyContacts()
    {
        // XAML-declared elements exist only after this call.
        InitializeComponent();
    }
    #endregion
    }
}
