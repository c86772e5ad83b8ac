/*
 * Fills a call-answering report page: each time the page appears it reads the call logs from the
 * manager, sorts them by start date, loads them into the grid and fills two filter views, one for
 * caller names and one for caller companies. Both constructors build the same view model and
 * title; only the second passes a manager to the base page.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Managers.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog;
using GalroNex.Pantheon.Models.Models.Accounts.CallLog;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PageResources = GalroNex.Pantheon.Common.Resources.Text.Pages;

namespace GalroNex.Pantheon.Accounts.CallLog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        #region Constructors

        public CallAnsweringReportPage()
        {
            InitializeComponent();

            BindingContext = new CallAnsweringReportPageViewModel( PageResources.CallLog_CallAnswering_Title );
        }

        /// <summary>
        /// Takes the manager the appearing handler reads from, passed on to the base page.
        /// </summary>
        public CallAnsweringReportPage( ICallLogManager manager )
            : base( manager )
        {
            InitializeComponent();

            BindingContext = new CallAnsweringReportPageViewModel( PageResources.CallLog_CallAnswering_Title );
        }

        #endregion

        #region Lifecycle Methods

        protected override void HandleOnAppearing()
        {
            base.HandleOnAppearing();

            // The list is built once, so the grid and both filter views share one snapshot and
            // GetCallLogs runs once per appearance. The cast throws if Manager is another
            // ICallLogManager type.
            var flexServiceReportList = ( (CallLogManager)Manager ).GetCallLogs().OrderBy( a => a.StartDate ).ToList();

            CallLogDataGrid.Load( flexServiceReportList );

            // The count matches the items added below: logs from callers A, B and A give a count
            // of 2 and two entries.
            CallerNameView.SelectionCount = flexServiceReportList.Select( a => a.Caller.Name )
                                                                 .Distinct()
                                                                 .Count();

            // One representative log per distinct caller name: GroupBy keeps first-seen order, so
            // First() is the earliest call by StartDate; the result is then sorted by name. Each
            // run clears ItemsSource before adding.
            CallerNameView.ItemsSource.Clear();
            foreach ( var item in flexServiceReportList.GroupBy( a => a.Caller.Name )
                                                       .Select( a => a.First() )
                                                       .OrderBy( a => a.Caller.Name ) )
            {
                CallerNameView.ItemsSource.Add( item );
            }

            // The company list follows the same one-per-value pattern as names. A null Caller
            // would throw here, while a null company forms its own group.
            CallerCompanyView.SelectionCount = flexServiceReportList.Select( a => a.Caller.Company )
                                                                    .Distinct()
                                                                    .Count();

            CallerCompanyView.ItemsSource.Clear();
            foreach ( var item in flexServiceReportList.GroupBy( a => a.Caller.Company )
                                                       .Select( a => a.First() )
                                                       .OrderBy( a => a.Caller.Company ) )
            {
                CallerCompanyView.ItemsSource.Add( item );
            }
        }
        #endregion
    }
}
