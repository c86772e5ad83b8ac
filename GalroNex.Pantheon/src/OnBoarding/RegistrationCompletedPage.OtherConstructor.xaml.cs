/*
 * Shows three product plans as side-by-side buttons in a grid, each paired with a short feature
 * list and a monthly price, and reorders and restyles those buttons when one is expanded or
 * hidden. The constructor fills the view model's ButtonsList from the first three plans of
 * MainAppCore.ClientProduct, then adds one CustomButton per entry, each wired to two shared
 * handlers. Both handlers route through CustomButton_Expanding. It hides the pressed button, fades
 * the icon, sets the plan colors and runs the handler's reordering action. It then marks a single
 * ButtonsList entry as expanded before fading the equipment images back in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.UI.Controls;
using GalroNex.Pantheon.UI;

namespace GalroNex.Pantheon.OnBoarding
{
	public sealed partial class RegistrationCompletedPage : BaseContentPage<RegistrationCompletedPageViewModel>
	{
		public RegistrationCompletedPage()
		{
			InitializeComponent();

            // Requires at least three entries in ProductPlanList; each tuple pairs a plan's
            // filtered features with its button data, and this order matches grid columns 0 to 2
            // filled below.
            this.ViewModel.ButtonsList = new List<Tuple<List<FeaturesListItem>, CustomButtonListItem>>
            {               
                new Tuple<List<FeaturesListItem>, CustomButtonListItem>(GetFeaturesList(0).ToList(), FormatFeatureListName(MainAppCore.ClientProduct.ProductPlanList[0])),
                new Tuple<List<FeaturesListItem>, CustomButtonListItem>(GetFeaturesList(1).ToList(), FormatFeatureListName(MainAppCore.ClientProduct.ProductPlanList[1])),
                new Tuple<List<FeaturesListItem>, CustomButtonListItem>(GetFeaturesList(2).ToList(), FormatFeatureListName(MainAppCore.ClientProduct.ProductPlanList[2]))
            };


            // One delegate instance is shared by all three buttons, so the action looks up the
            // button's current position with IndexOf rather than relying on its starting column.
            EventHandler showMoreHandler = (s, e) => CustomButton_Expanding(s, e,
                (button) =>
                {
                    var index = ButtonsGrid.Children.IndexOf(button);
                    // ToList takes a snapshot before the loop edits Children; index is read once
                    // above, so every pass works on the same slot.
                    foreach (var expandedButton in ButtonsGrid.Children.Where(x => x is CustomButton).Cast<CustomButton>().Where(x => x.IsShowingMore).ToList())
                    {
                        expandedButton.IsShowingMore = false;
                        // Insert and RemoveAt run in this order so the child after the button is
                        // placed ahead of it before its old entry, now at index + 2, is cleared.
                        this.ButtonsGrid.Children.Insert(index, this.ButtonsGrid.Children[index + 1]);
                        this.ButtonsGrid.Children.RemoveAt(index + 2);
                        // After the swap, the first child is stretched across all three columns.
                        ButtonsGrid.Children[0].SetValue(Grid.ColumnSpanProperty, 3);
                    }

                    // The view model update is queued on the main thread and not awaited, so this
                    // action returns before the update completes.
                    Device.BeginInvokeOnMainThread(
                    async () =>
                    {
                        await this.ViewModel.UpdatePropertyInTable();
                    });
                });

            // Does the same child swap as the show-more path, but without collapsing other buttons
            // or updating the view model.
            EventHandler onHideHandler = (s, e) => CustomButton_Expanding(s, e,
                (button) =>
                {
                    int index = ButtonsGrid.Children.IndexOf(button);
                    this.ButtonsGrid.Children.Insert(index, this.ButtonsGrid.Children[index + 1]);
                    this.ButtonsGrid.Children.RemoveAt(index + 2);
                    ButtonsGrid.Children[0].SetValue(Grid.ColumnSpanProperty, 3);
                });

            for (int i = 0; i < 3; i++)
            {
                // Each button sits in row 0 at column i and receives its ButtonsList tuple plus
                // both handlers.
                this.ButtonsGrid.Children.Add(new CustomButton(this.ViewModel.ButtonsList[i], "tariff_details_bg_color", "Loaded",  showMoreHandler, onHideHandler), i, 0);
            }
            // The discard starts the animations without awaiting them, so the constructor finishes
            // while they run.
            _ = StartAnimations();
        }

        /// <summary>
        /// Keeps only the DeRptAcsCtrl and EqtUpg features of the plan at index; the query is lazy,
        /// so the caller's ToList is what runs it.
        /// </summary>
        IEnumerable<FeaturesListItem> GetFeaturesList(int index)
        {
            var productPlanFeaturesList = MainAppCore.ClientProduct.ProductPlanList[index].ProductPlanFeaturesList
                .Where(x => x.Feature == Feature.DeRptAcsCtrl || x.Feature == Feature.EqtUpg).Select(x => new FeaturesListItem(x)); 
            return productPlanFeaturesList;
        }
        private CustomButtonListItem FormatFeatureListName(ProductPlan productPlan)
        {
            // FormatProductPlanName splits the plan name into a name and a unit, which fill
            // separate fields; the fee is shown with a per-month suffix, and tapping calls the
            // view model's ButtonAction.
            var planname = FormatProductPlanName(productPlan.ProductPlanName);
            return new CustomButtonListItem()
            {
                ProductCode = productPlan.ProductCode,
                ProductPlanName = planname.name,
                ProductPlanNameUnit = planname.unit,
                Suffix = "/month",
                Amount = productPlan.ProductPlanDetails.MonthlyFee,
                ButtonAction = this.ViewModel.ButtonAction
            };
        }

        /// <summary>
        /// Being async void, it cannot be awaited by the event source, which gets control back at
        /// the first await while the rest continues later.
        /// </summary>
        private async void CustomButton_Expanding(object sender, EventArgs e, Action<CustomButton> expandAction)
        {
            Button button = sender as Button;
            int index = ButtonsGrid.Children.IndexOf(button);
            ButtonsGrid.RowSpacing = 0;
            ButtonsGrid.HorizontalOptions = LayoutOptions.StartAndExpand;
            // The pressed button is hidden and loses its ShowMore binding before any reordering;
            // its opacity returns in the animation's finished callback or in the else branch.
            button.Opacity = 0;
            button.RemoveBinding(CustomButton.ShowMoreProperty);
            await FadeViews(EquipSelectChangesIcon);
            if (index == 0)
            {
                string animationInfo = GetAnimationInfo();
                bool expanded = false;
                // Animation calls this callback on every tick, about every 16 ms over 500 ms, so
                // roughly 31 times; the expanded flag lets the body run only on the first tick.
                Animation animation = new Animation(callback: f =>
                {
                    if (expanded)
                    {
                        return;
                    }
                    expanded = true;
                    // GetAnimationInfo yields a comma-separated pair: the part before the first
                    // comma becomes the start color and the next part becomes the end color.
                    ControlResources.ProductPlanControlResources.StartColor = animationInfo.Split(',')[0];
                    ControlResources.ProductPlanControlResources.EndColor = animationInfo.Split(',')[1];
                    expandAction.Invoke(this.ButtonsGrid.Children[0] as CustomButton);
                    if (this.ButtonsGrid.Children[1] is CustomButton cb)
                    {
                        cb.RemoveBinding(CustomButton.ShowMoreProperty);
                    }

                    if (this.ButtonsGrid.Children[2] is CustomButton cb1)
                    {
                        cb1.RemoveBinding(CustomButton.ShowMoreProperty);
                    }
                    this.ViewModel.ButtonsList.FirstOrDefault().Item2.IsExpanded = true;
                    this.ViewModel.ButtonsList.Where(list => list.Item2 != this.ViewModel.ButtonsList.FirstOrDefault().Item2).ToList().ForEach(list => list.Item2.IsExpanded = false);
                }, finished: () => button.Opacity = 1);

                // Commit is not awaited, so FadeInEquipImages at the end starts while this
                // animation is still running.
                animation.Commit(this.ButtonsGrid, name: "ExpandToRight", rate: 16, length: 500, easing: Easing.Linear);
            }
            else
            {
                string animationInfo = GetAnimationInfo();
                ControlResources.ProductPlanControlResources.StartColor = animationInfo.Split(',')[0];
                ControlResources.ProductPlanControlResources.EndColor = animationInfo.Split(',')[1];
                expandAction.Invoke(this.ButtonsGrid.Children[index] as CustomButton);
                button.Opacity = 1;
                // Moves the child just before the pressed button into the button's slot; the first
                // child's ShowMore binding is then dropped.
                this.ButtonsGrid.Children.Move(index - 1, index);
                (this.ButtonsGrid.Children[0] as CustomButton).RemoveBinding(CustomButton.ShowMoreProperty);
                // For index 1, the end state is that only the second ButtonsList entry has
                // IsExpanded true, because the loop clears every other entry, including the last,
                // before the second is set.
                if (index == 1)
                {
                    this.ViewModel.ButtonsList.LastOrDefault().Item2.IsExpanded = this.ViewModel.ButtonsList.Skip(1).Take(1).FirstOrDefault().Item2.IsExpanded;
                    var item2 = this.ViewModel.ButtonsList.Skip(1).Take(1).FirstOrDefault().Item2;
                    this.ViewModel.ButtonsList.Where(list => list.Item2 != item2).ToList().ForEach(list => list.Item2.IsExpanded = false);
                    this.ViewModel.ButtonsList.Skip(1).Take(1).FirstOrDefault().Item2.IsExpanded = true;
                }
                else
                {
                    // For index 2 or higher, only the last entry is left expanded.
                    this.ViewModel.ButtonsList.LastOrDefault().Item2.IsExpanded = true;
                    this.ViewModel.ButtonsList.Where(list => list.Item2 != this.ViewModel.ButtonsList.LastOrDefault().Item2).ToList().ForEach(list => list.Item2.IsExpanded = false);
                }
            }

            // Runs after either branch, once the icon fade and, for a non-zero index, the
            // reordering have finished.
            await FadeInEquipImages();
        }
    }
}
