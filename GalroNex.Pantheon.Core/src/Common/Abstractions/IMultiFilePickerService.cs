/*
 * Multi-file picker state bound to the UI: commands to add and remove files, size and count
 * limits, allowed extensions, display texts and derived flags for the error, the button and the
 * count beyond the limit.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Files;
    using System.Collections.Generic;
    using System.Windows.Input;
    using Xamarin.CommunityToolkit.ObjectModel;

    public interface IMultiFilePickerService
    {
        ICommand RemoveItemCommand { get; }
        IAsyncCommand AddFilesCommand { get; }
        void ResetManager();

        int FileSize { get; set; }
        int MaxFiles { get; set; }
        string TitleText { get; set; }
        string HintText { get; set; }
        string ErrorMessageText { get; set; }
        /// <summary>
        /// Get-only, unlike the other texts.
        /// </summary>
        string MoreFilesText { get; }
        string ButtonTitleChooseText { get; set; }
        string ButtonTitleAddText { get; set; }
        ICommand LoadingCommand { get; set; }
        List<FileData> Files { get; set; }
        List<string> Extensions { get; set; }
        /// <summary>
        /// Both visibility flags are get-only.
        /// </summary>
        bool IsErrorVisible { get; }
        bool IsButtonVisible { get; }
        List<FileData> GetFiles();
        /// <summary>
        /// Get-only count paired with MoreFilesText.
        /// </summary>
        int MoreFiles { get; }
    }
}
