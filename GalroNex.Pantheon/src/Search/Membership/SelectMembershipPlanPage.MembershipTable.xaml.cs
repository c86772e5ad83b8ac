/*
 * Binds the membership plan page's select button, plan name label and feature table to its view
 * model. SetBindings wires the button and label, then calls SetUpMembershipTable. That method
 * builds the table's sections from the plan's features through a collection converter. It reads
 * BindingContext when it runs, so the context must already be a SelectMembershipPlanPageViewModel
 * with a ProductPlan.
 */
namespace GalroNex.Pantheon.Search.Membership
{
    using System.Linq;
    using Common.Converter;
    using Common.Pages;
    using Common.ViewModels;
    using Core.ViewModels.Search.Membership;
    using Models.Models.Products;
    using Newtonsoft.Json;
    using Pages;
    using Resx;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectMembershipPlanPage : BaseContentPage<SelectMembershipPlanPageViewModel>
    {
        private void SetBindings()
        {
            this.SelectMembershipPlanButton.SetBinding(ImageButton.CommandProperty, nameof(SelectMembershipPlanPageViewModel.SelectMembershipPlanCommand));
            // Binding.SelfBinding hands the button's current binding context to the command as its
            // parameter.
            this.SelectMembershipPlanButton.SetBinding(ImageButton.CommandParameterProperty, Binding.SelfBinding);

            this.ProductPlanName.SetBinding(Label.TextProperty, new Binding(nameof(SelectMembershipPlanPageViewModel.ProductPlan) + ".Name", BindingMode.Default, new RemoveBraceStringConverter()));

            this.SetUpMembershipTable();
        }

        private void SetUpMembershipTable()
        {
            var viewModel = this.BindingContext as SelectMembershipPlanPageViewModel;
            this.MembershipTable.SetBinding(TableView.RootProperty, "ProductPlan.ProductPlanFeatures", BindingMode.Default, new TableViewCollectionItemsConverter<ProductPlanFeature>
            {
                SectionSelector = item => item.Id.ToString(),
                HeaderSelector = item => item.ProductFeature.Description,
                HeaderBindingContext = viewModel.ProductPlan,
                HeaderTextSelector = plan =>
                {
                    // Finds the first plan feature whose description matches this item's, and
                    // copies this item's icon code onto it.
                    var featureInPlan = viewModel.ProductPlan.ProductPlanFeatures.Where(item => item.ProductFeature.Description == plan.ProductFeature.Description).FirstOrDefault();
                    featureInPlan.IconCode = plan.ProductFeature.IconCode;
                    var headerText = $"{plan.ProductFeature.Description}";
                    // The description is appended only when IsDisplayed is true, so a feature
                    // "Parking" described as "2 spaces" shows "Parking: 2 spaces", otherwise just
                    // "Parking".
                    if(plan.IsDisplayed == true)
                    {
                        headerText += $": {plan.Description}";
                    }
                    // The displayed flag travels with the text to the converter.
                    return (headerText, plan.IsDisplayed);
                },
                FooterTextSelector = item => item.IsDisplayed,
                EntityCellSelector = item => new EntityCell
                {
                    Icon = item.ProductFeature.IconCode,
                    IconDetailTextSelector = item => item.ProductFeature.IconCode,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                }
            });
        }
    }
}
