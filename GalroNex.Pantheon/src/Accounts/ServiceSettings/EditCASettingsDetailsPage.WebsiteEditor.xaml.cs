/*
 * Builds a website editing view for this page: a text entry, a view scoped to the Website object
 * and an update button, stacked top to bottom in one layout.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class EditCASettingsDetailsPage : BaseContentPage<EditCASettingsDetailsPageViewModel>
    {

        #region Methods

        private View CreateWebsiteEditor()
        {
            var websiteEntry = new Entry();
            // Two-way, so typed text is written back to Website.Value.
            websiteEntry.SetBinding(Entry.TextProperty, new Binding("Website.Value", BindingMode.TwoWay));

            var websiteValidation = new ContentView();
            // Children of this view resolve their bindings against Website instead of the page's
            // context.
            websiteValidation.SetBinding(BindingContextProperty, new Binding("Website"));

            var updateButton = new Button();
            updateButton.SetBinding(Button.CommandProperty, new Binding("UpdateCommand"));

            var layout = new StackLayout
            {
                Children =
                {
                    websiteEntry,
                    websiteValidation,
                    updateButton
                }
            };
            // "." binds to the inherited context itself, so the child paths resolve against it.
            layout.SetBinding(BindingContextProperty, new Binding("."));

            return layout;
        }

        #endregion
    }
}
