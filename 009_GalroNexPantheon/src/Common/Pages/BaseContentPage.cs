namespace GalroNex.Pantheon.Common.Pages
{
    using System;

    using GalroNex.Pantheon.Common.Components;
    using GalroNex.Pantheon.Core;
    using GalroNex.Pantheon.Core.ViewModels;
    using GalroNex.Pantheon.Core.ViewModels.Base;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using FlowDirection = GalroNex.Pantheon.Core.Common.Helpers.Direction.FlowDirectionType;

    /// <summary>
    /// Base class for all content pages, implements common top and bottom bars .
    /// </summary>
    /// <typeparam name="TViewModel">Type of the view model.</typeparam>
    public class BaseContentPage<TViewModel> : CommonContentPage where TViewModel : BaseViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseContentPage{TViewModel}" /> class.
        /// </summary>
        /// <param name="timeout">The duration for displaying an activity indicator.</param>
        public BaseContentPage(TimeSpan? timeout = null)
            : base(timeout)
        {
        }
    }
}
