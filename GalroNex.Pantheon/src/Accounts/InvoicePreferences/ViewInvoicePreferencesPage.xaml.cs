/*
 * A content page for invoice preferences whose only added code is its constructor; the generic
 * base class fixes its view model type.
 */
#region using

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;

#endregion
namespace GalroNex.Pantheon.Accounts.InvoicePreferences;

/// <summary>
/// View Invoice Preferences Page
/// </summary>
public sealed partial class ViewInvoicePreferencesPage : BaseContentPage<ViewInvoicePreferencesViewModel>
{
    /// <summary>
    /// Constructor
    /// </summary>
    public ViewInvoicePreferencesPage()
    {
        // Builds the controls declared in the page's XAML markup; without this call the page would
        // render empty.
        InitializeComponent();
    }
}
