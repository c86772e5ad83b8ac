/*
 * Shows the pay button only while a grid is at least as tall as the first positive height it
 * reported.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Accounts;
using GalroNex.Pantheon.Extensions;
using GalroNex.Pantheon.Models.Accounts;
using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    public partial class InvoicesAndTransactionsDetailsPage : BaseContentPage<InvoicesAndTransactionsDetailsPageViewModel>
    {
        private double _initialHeight;
        public InvoicesAndTransactionsDetailsPage()
        {
            InitializeComponent();
        }

        private void VisualElement_OnSizeChanged(object sender, EventArgs e)
        {
            if (sender is Grid grid)
            {
                if (grid.Height > 0)
                {
                    // Zero means no height has been recorded yet, so only the first positive
                    // height is kept. For example, 800 then 500 hides the button, and a return to
                    // 800 shows it again.
                    _initialHeight = _initialHeight.Equals(0d) ? grid.Height : _initialHeight;
                    payButton.IsVisible = grid.Height >= _initialHeight;
                }
            }
        }
    }
}
