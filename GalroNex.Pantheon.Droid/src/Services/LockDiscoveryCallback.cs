/*
 * Receives the digital key API's callbacks and forwards each one to the matching delegate on the
 * lock manager. SDK results are mapped to the app's ClayOperationResult, and numeric failure codes
 * are routed to separate handlers. If the manager or a delegate is null, the callback does
 * nothing.
 */
using Com.Pelnerel.Evvetia.Api;
using Com.Pelnerel.Evvetia.Api.Error;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Droid.Services;

public class LockDiscoveryCallback : Java.Lang.Object, IDigitalKeyCallback
{
    private readonly ICaltetoLockManager _caltetoLockManager;

    public LockDiscoveryCallback(ICaltetoLockManager caltetoLockManager)
    {
        _caltetoLockManager = caltetoLockManager;
    }

    public void OnLockFound()
    {
        _caltetoLockManager?.OnLockFound?.Invoke();
    }

    public void OnSuccess(ClayResult result, string message)
    {
        // Only Success and Cancelled have their own mapping; every other result value is reported
        // as Unknown.
        var lockResult = result switch
        {
            _ when result == ClayResult.Success => ClayOperationResult.Success,
            _ when result == ClayResult.Cancelled => ClayOperationResult.Cancelled,
            _ => ClayOperationResult.Unknown,
        };
        _caltetoLockManager?.OnSuccess?.Invoke(lockResult, message);
    }

    public void OnFailure(ClayException exception)
    {
        // Only the listed codes get their own handlers: 402 goes to already-running, 410 to
        // timeout, and the grouped codes to the Bluetooth error handler. Any code not listed falls
        // through to OnCaltetoLockError, and both error handlers receive the exception message.
        switch (exception.ErrorCode)
        {
            case 402:
                _caltetoLockManager?.OnAlreadyRunning?.Invoke();
                break;
            case 410:
                _caltetoLockManager?.OnTimeout?.Invoke();
                break;
            case 404:
            case 405:
            case 406:
            case 415:
            case 416:
            case 500:
            case 506:
            case 507:
                _caltetoLockManager?.OnBluetoothError?.Invoke(exception.Message);
                break;
            default:
                _caltetoLockManager?.OnCaltetoLockError?.Invoke(exception.Message);
                break;
        }
    }
}
