/*
 * The view model for the report-an-issue page, built on CommonCentreDetailsViewModel. The only
 * member it declares is a command that takes a string argument.
 */
using GalroNex.Pantheon.Core.Common.Helpers.Text;
using GalroNex.Pantheon.Core.Features.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;

using Constants = GalroNex.Pantheon.Configuration.IConstants.Views.CenterDetails.ReportIssue;
using DalvivanValidators = GalroNex.Pantheon.Models.Validation.Validators;
using static GalroNex.Pantheon.Core.Features.Localization.LocalizationManager;
using GalroNex.Pantheon.Core.Common.Helpers.Geospatial;
using GalroNex.Pantheon.Core.Common.Models.Centers;
using GalroNex.Pantheon.Core.Common.Helpers.Image;
using GalroNex.Pantheon.Core.Features.FileStorage;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Core.Common.Models.Validation;
using GalroNex.Pantheon.Core.Features.Client;
using GalroNex.Pantheon.Models.Estimates;
using GalroNex.Pantheon.Models.Validation.Validators;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Features.Authorization;
using GalroNex.Pantheon.Core.Features.PopupMessage;

namespace GalroNex.Pantheon.Core.ViewModels.ReportIssue
{
    /// <summary>
    /// View Model for Report an Issue Page
    /// </summary>
    public sealed class ReportIssuePageViewModel : CommonCentreDetailsViewModel
    {
        /// <summary>
        /// An auto-property with a public setter and no initializer, so it stays null until
        /// something assigns a command. Anything bound to it must pass a string parameter.
        /// </summary>
        public Command<string> ValidateMessageTextCommand
        {
            get;
            set;
        }
    }
}
