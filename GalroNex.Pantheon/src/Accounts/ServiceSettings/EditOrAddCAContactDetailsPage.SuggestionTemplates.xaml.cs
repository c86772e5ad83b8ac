/*
 * Builds the templates that show name suggestions under the first-name and surname search fields.
 * Each template instance is a new EditOrAddCAContactTemplate with its own automation id, wired so
 * that picking a suggestion runs the SelectedItemCommand of the matching search field's binding
 * context.
 */
using GalroNex.Pantheon.Common.Components.SearchWithSuggestions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Core.ViewModels.Base;
using GalroNex.Pantheon.Diagnostics.Services;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditOrAddCAContactDetailsPage : BaseContentPage<EditOrAddCAContactDetailsPageViewModel>
    {
        #region Constructors
        public EditOrAddCAContactDetailsPage()
        {
            InitializeComponent();
            RegisterPropertyChangedCallback(BindingContextProperty, BindingContextChanged);
        }
        #endregion

        #region Suggestion templates
        /// <summary>
        /// Expression-bodied, so each read builds a new DataTemplate instead of reusing one.
        /// </summary>
        private DataTemplate FirstNameSuggestionTemplate =>
            CreateSuggestionTemplate("FirstNameSuggestionId", "firstNameSeachField");

        private DataTemplate SurnameSuggestionTemplate =>
            CreateSuggestionTemplate("LastNameSuggestionId", "surnameSeachField");

        private DataTemplate CreateSuggestionTemplate(string automationId, string searchFieldName)
        {
            return new DataTemplate(() =>
            {
                var template = new EditOrAddCAContactTemplate();
                // A separate name scope per instance keeps names inside the template from clashing
                // with the page's names or with other instances.
                NameScope.SetNameScope(template, new NameScope());
                template.SetValue(AutomationIdProperty, automationId);
                // This factory runs for each created item, so FindByName looks up the search field
                // at that point, not when the property is read.
                template.SetBinding(
                    EditOrAddCAContactTemplate.OnSuggestionSelectedProperty,
                    new Binding("BindingContext.SelectedItemCommand", source: FindByName(searchFieldName)));
                return template;
            });
        }
        #endregion
    }
}
