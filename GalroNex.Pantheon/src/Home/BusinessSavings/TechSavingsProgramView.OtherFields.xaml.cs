/*
 * Declares state for one part of this content view: a benefits service reference, two vendor lists
 * and two boolean flags.
 */
using FFImageLoading.Transformations;
using GalroNex.Pantheon.Api.Services.Interfaces.Benefits;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Benefits.Requests;
using GalroNex.Pantheon.Resources;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home.BusinessSavings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TechSavingsProgramView : BaseContentView
    {
        #region variables

        private ITechnologyBenefitsService _businessBenefitsService;
        /// <summary>
        /// Neither list has an initializer, so each stays null until code in the class assigns it.
        /// </summary>
        private IList<Vendor> _vendors;
        private IList<Vendor> _favouriteVendors;
        /// <summary>
        /// Both flags start false and read as false until something in the class sets them.
        /// </summary>
        private bool _showAppStore = false;
        private bool _showMiFi = false;

        #endregion
    }
}
