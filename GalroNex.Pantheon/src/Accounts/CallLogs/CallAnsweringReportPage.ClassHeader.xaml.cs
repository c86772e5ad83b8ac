using System.Linq.Expressions;

using DryIoc;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;

using Microsoft.AppCenter.Crashes;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    public sealed partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
    }
}
