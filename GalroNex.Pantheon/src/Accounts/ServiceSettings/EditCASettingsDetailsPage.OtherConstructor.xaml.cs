/*
 * Builds the edit screen for greeting and instruction settings in code: the constructor loads the
 * XAML, then replaces the page content with a scrolling vertical stack produced by
 * CreateDetailsLayout. Every control is tied to the view model by string-path bindings, so
 * renaming a view model property breaks the matching control at run time rather than at compile
 * time. The premium-plan flag decides which company-name entry and which helper texts appear.
 * Validation state on GreetingCompanyName drives the error label.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Managers.Interfaces;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Accounts\\ServiceSettings\\EditCASettingsDetailsPage.xaml")]
    public sealed partial class EditCASettingsDetailsPage : BaseContentPage<EditCASettingsDetailsPageViewModel>
    {
        private readonly IResourceManager _resourceManager;
        public EditCASettingsDetailsPage(EditCASettingsDetailsPageViewModel vm, IResourceManager rm) : base(vm, rm)
        {
            InitializeComponent();
            _resourceManager = rm;
            // Runs after InitializeComponent, so any content defined in the XAML is overwritten;
            // swapping the order would let the XAML content replace this layout.
            Content = new ScrollView { Content = CreateDetailsLayout() };
        }

        /// <summary>
        /// Sets no BindingContext itself; every path resolves against whatever context the page
        /// carries. The order of children in the returned stack is the top-to-bottom order on
        /// screen.
        /// </summary>
        private View CreateDetailsLayout()
        {
            var tooltipLabel = new Label();
            tooltipLabel.SetBinding(Label.TextProperty, "PremiumGreetingTextTooltip");
            tooltipLabel.SetBinding(VisualElement.IsVisibleProperty, "IsPremiumPlan");

            var premiumCompanyNameEntry = new Entry();
            premiumCompanyNameEntry.SetBinding(Entry.TextProperty, "GreetingCompanyName.Value", BindingMode.TwoWay);
            premiumCompanyNameEntry.SetBinding(InputView.MaxLengthProperty, "GreetingsTextLimit");
            premiumCompanyNameEntry.SetBinding(VisualElement.IsVisibleProperty, "IsPremiumPlan");

            // Both entries write to GreetingCompanyName.Value two-way, so text typed in one shows
            // in the other. When IsPremiumPlan is true this trigger hides this entry while the
            // premium entry becomes visible, so only one shows at a time.
            var companyNameEntry = new Entry();
            companyNameEntry.SetBinding(Entry.TextProperty, "GreetingCompanyName.Value", BindingMode.TwoWay);
            companyNameEntry.SetBinding(InputView.MaxLengthProperty, "GreetingsTextLimit");
            companyNameEntry.Triggers.Add(new DataTrigger(typeof(Entry))
            {
                Binding = new Binding("IsPremiumPlan"),
                Value = true,
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            });

            // Starts hidden. The multi-trigger shows it only while both conditions hold, for
            // example after the user edited the name (IsDirty true) and validation failed (IsValid
            // false), and its text is the first validation error.
            var companyNameErrorLabel = new Label { IsVisible = false };
            companyNameErrorLabel.SetBinding(Label.TextProperty, "GreetingCompanyName.Errors[0]");
            companyNameErrorLabel.Triggers.Add(new MultiTrigger(typeof(Label))
            {
                Conditions =
                {
                    new BindingCondition { Binding = new Binding("GreetingCompanyName.IsDirty"), Value = true },
                    new BindingCondition { Binding = new Binding("GreetingCompanyName.IsValid"), Value = false }
                },
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });

            var premiumPreviewLabel = new Label();
            premiumPreviewLabel.SetBinding(Label.TextProperty, "PremiumGreetingPreviewText");
            premiumPreviewLabel.SetBinding(VisualElement.IsVisibleProperty, "IsPremiumPlan");

            var greetingsPreviewLabel = new Label();
            greetingsPreviewLabel.SetBinding(Label.TextProperty, "GreetingsPreview");

            var previewCompanyNameLabel = new Label();
            previewCompanyNameLabel.SetBinding(Label.TextProperty, "GreetingCompanyName.Value");

            var specialInstructionsEditor = new Editor();
            specialInstructionsEditor.SetBinding(Editor.TextProperty, "SpecialInstructions", BindingMode.TwoWay);
            specialInstructionsEditor.SetBinding(InputView.MaxLengthProperty, "SpecialInstructionsTextLimit");

            var specialInstructionsLimitLabel = new Label();
            specialInstructionsLimitLabel.SetBinding(Label.TextProperty, "SpecialInstructionsMaxText");

            var descriptionEditor = new Editor();
            descriptionEditor.SetBinding(Editor.TextProperty, "Description.Value", BindingMode.TwoWay);
            descriptionEditor.SetBinding(InputView.MaxLengthProperty, "DescriptionTextLimit");

            // Shows the raw limit value, whereas the special-instructions label binds to a
            // separate text property.
            var descriptionLimitLabel = new Label();
            descriptionLimitLabel.SetBinding(Label.TextProperty, "DescriptionTextLimit");

            return new StackLayout
            {
                Children =
                {
                    tooltipLabel,
                    premiumCompanyNameEntry,
                    companyNameEntry,
                    companyNameErrorLabel,
                    premiumPreviewLabel,
                    greetingsPreviewLabel,
                    previewCompanyNameLabel,
                    specialInstructionsEditor,
                    specialInstructionsLimitLabel,
                    descriptionEditor,
                    descriptionLimitLabel
                }
            };
        }
    }
}
