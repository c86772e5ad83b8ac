/*
 * Serves as the base for full-page popups that stay open when the background is tapped. Background
 * clicks and service initialisation are both empty handlers.
 */
using System;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using Rg.Plugins.Popup.Pages;

namespace GalroNex.Pantheon.Common.PopupPages
{
    public partial class BaseFullPagePopupPage : PopupPage, IPopupPage
    {
        public BaseFullPagePopupPage()
        {
            InitializeComponent();

            CloseWhenBackgroundIsClicked = false;
        }

        private void OnBackgroundClicked(Object sender, EventArgs e)
        {
            // Do nothing
        }

        public void OnServiceInitialised()
        {
        }
    }
}
