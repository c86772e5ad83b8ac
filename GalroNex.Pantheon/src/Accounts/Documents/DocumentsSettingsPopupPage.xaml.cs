/*
 * Code-behind for a full-page popup whose XAML is compiled ahead of time and whose binding context
 * is exposed as a typed view model through IPopupView.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Documents;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Documents;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class DocumentsSettingsPopupPage : BaseFullPagePopupPage, IPopupView<DocumentsSettingsPopupPageViewModel>
{
    public DocumentsSettingsPopupPage()
    {
        InitializeComponent();
    }

    public DocumentsSettingsPopupPageViewModel ViewModel
    {
        // The as cast yields null, rather than throwing, when the binding context is unset or
        // holds another type.
        get => BindingContext as DocumentsSettingsPopupPageViewModel;
        set => BindingContext = value;
    }
}
