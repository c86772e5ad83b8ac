/*
 * Runs an ICommand without letting exceptions from CanExecute or Execute escape; they are sent to
 * telemetry through a short-lived container scope.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using DryIoc;
using System;
using System.Windows.Input;

namespace GalroNex.Pantheon.Core.Common.Extensions;

public static class CommandExtensions
{
    #region Methods

    public static void SafeExecute(this ICommand command, object parameter = null, bool useCanExecute = false)
    {
        try
        {
            if (command is null)
                return;

            // Executes unconditionally when useCanExecute is false; otherwise it executes only
            // when CanExecute returns true, so a disabled command is skipped silently.
            if ((useCanExecute && command.CanExecute(parameter)) || !useCanExecute)
                command.Execute(parameter);
        }
        catch (Exception ex)
        {
            using var scope = AppContainer.Instance.OpenScope();
            
            var telemetryService = scope.Resolve<ITelemetryService>();
            
            telemetryService.TrackError(ex);
        }
    }

    #endregion Methods
}
