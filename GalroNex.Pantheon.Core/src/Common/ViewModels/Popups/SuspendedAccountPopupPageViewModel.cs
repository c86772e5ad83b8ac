/*
 * Shows a confirmation popup for a suspended account and exposes the user's answer as a nullable
 * bool task. Confirm gives true, cancel gives false, and any other dismissal gives null.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

public sealed class SuspendedAccountPopupPageViewModel : ConfirmationPopupPageViewModel,
    IPopupViewModel<bool?>
{
    /// <summary>
    /// Every path uses TrySetResult, so the first action fixes the result and later ones are
    /// ignored.
    /// </summary>
    private readonly TaskCompletionSource<bool?> _taskCompletionSource;


    public SuspendedAccountPopupPageViewModel(
        IBaseService baseService)
        : base(baseService) =>
        _taskCompletionSource = new TaskCompletionSource<bool?>();

    public Task<bool?> Result => _taskCompletionSource.Task;

    public override ICommand ConfirmCommand => new Command(OnConfirmRequestDataDeletion);

    public override ICommand CancelCommand => new Command(OnCancelRequestDataDeletion);

    /// <summary>
    /// Dismissing without confirming or cancelling completes the result with null rather than
    /// false.
    /// </summary>
    protected override Task Dismiss()
    {
        _taskCompletionSource.TrySetResult(null);
        return Task.CompletedTask;
    }

    private void OnCancelRequestDataDeletion() => _taskCompletionSource.TrySetResult(false);

    private void OnConfirmRequestDataDeletion() => _taskCompletionSource.TrySetResult(true);
}
