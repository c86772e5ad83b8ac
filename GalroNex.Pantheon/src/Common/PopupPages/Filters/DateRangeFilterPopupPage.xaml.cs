/*
 * Full-page popup whose compiled XAML binds to a date-range filter view model, held as its binding
 * context.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages.Filters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DateRangeFilterPopupPage
        : BaseFullPagePopupPage, IPopupView<DateRangeFilterPopupViewModel>
    {
        public DateRangeFilterPopupPage()
        {
            InitializeComponent();
        }

        #region Properties

        public DateRangeFilterPopupViewModel ViewModel
        {
            // Yields null when the binding context is unset or holds another type, because the
            // cast uses "as".
            get => BindingContext as DateRangeFilterPopupViewModel;
            // Replacing the binding context makes XAML bindings re-evaluate against the new view
            // model.
            set => BindingContext = value;
        }

        #endregion
    }
}
