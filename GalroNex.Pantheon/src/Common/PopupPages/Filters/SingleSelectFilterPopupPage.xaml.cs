/*
 * Code-behind for a full-page popup that builds its compiled XAML layout and keeps its
 * single-select filter view model in the page's binding context.
 */
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages.Filters;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class SingleSelectFilterPopupPage : BaseFullPagePopupPage,
                                                          IPopupView<
                                                              SingleSelectFilterPopupViewModel>
{
    public SingleSelectFilterPopupPage()
    {
        InitializeComponent();
    }

    public SingleSelectFilterPopupViewModel ViewModel
    {
        // Returns null when the binding context is unset or holds another type, because the cast
        // uses "as" instead of throwing.
        get => BindingContext as SingleSelectFilterPopupViewModel;
        // Assigning here replaces the binding context, so the page's XAML bindings resolve against
        // the new view model.
        set => BindingContext = value;
    }
}
