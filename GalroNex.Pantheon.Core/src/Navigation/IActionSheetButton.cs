namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// One button of an action sheet: its text, whether it cancels or destroys, and what pressing
    /// it does.
    /// </summary>
    public interface IActionSheetButton
    {
        bool IsCancel { get; }

        bool IsDestroy { get; }

        string Text { get; }

        void PressButton();
    }
}
