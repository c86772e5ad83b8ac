/*
 * Cancels web view navigations whose URL contains a configured fragment and runs that entry's
 * command instead. A flag blocks all further navigations until the command finishes.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewPage : BaseContentPage<WebViewPageViewModel>
    {
        /// <summary>
        /// While false, every navigation is cancelled, including ones that match no entry.
        /// </summary>
        private bool _pageShouldLoad = true;
        public WebViewPage ()
        {
            InitializeComponent ();
        }

        private void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            var viewModel = ViewModel;

            // With no view model or an empty collection, navigation proceeds untouched.
            if (viewModel?.UrlsCatchCollection == default || !viewModel.UrlsCatchCollection.Any())
                return;

            foreach (var urlCatch in viewModel.UrlsCatchCollection)
            {
                if (e.Url.Contains(urlCatch.Url) && urlCatch.ProceedUrl != default && _pageShouldLoad)
                {
                    _pageShouldLoad = false;

                    // Not awaited, so the handler can set e.Cancel before the navigation
                    // continues.
                    ExecuteProceedUrl(urlCatch.ProceedUrl).FireAndForgetSafeAsync();

                    break;
                }
            }

            if (!_pageShouldLoad)
            {
                e.Cancel = true;
            }
        }

        private async System.Threading.Tasks.Task ExecuteProceedUrl(CustomAsyncCommand command)
        {
            await command.ExecuteAsync();
            // Reopens navigation only after the command completes.
            _pageShouldLoad = true;
        }
    }
}
