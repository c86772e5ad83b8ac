using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Files;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class MultiFilePickerService : ObservableObject, IMultiFilePickerService
    {
        #region Constants

        /// <summary>
        /// Additional files not visible on the list.
        /// </summary>
        private const int MovementAvailable = 3;

        #endregion

        #region  Private readonly fields

        private readonly IFilePickerService filePickerService;
        private readonly ITranslator translator;
        private readonly List<FileData> pickedFiles;
        #endregion

        #region Private fields

        private List<FileData> files;
        private List<string> ext;
        private string titleText;
        private string hintText;
        private string errorMessageText;
        private string buttonTitleAddText;
        private string buttonTitleChooseText;
        private int fileSize = 20;
        private int maxFiles = 5;
        private bool isErrorVisible;
        #endregion

        #region  Commands

        /// <summary>
        /// Command used to remove file item.
        /// </summary>
        private readonly ICommand removeItemCommand;

        /// <summary>
        /// File selector command.
        /// </summary>
        private readonly IAsyncCommand addFilesCommandHandler;

        /// <summary>
        /// Loading animation command.
        /// </summary>
        private ICommand loadingCommand;
        #endregion

        #region Private properties

        /// <summary>
        /// Gets the number of files kept on the list.
        /// </summary>
        private int Movement => this.MaxFiles + MovementAvailable;

        #endregion

        #region Public properties

        /// <summary>
        /// Set maximum allowed file upload size
        /// (Default is 20 MB).
        /// </summary>
        public int FileSize
        {
            get
            {
                return this.fileSize;
            }
            set
            {
                this.SetProperty(ref this.fileSize, value);
            }
        }

        /// <summary>
        /// Set the maximum number of files that can be attached to the form.
        /// (Default is 5).
        /// </summary>
        public int MaxFiles
        {
            get
            {
                return this.maxFiles;
            }
            set
            {
                this.SetProperty(ref this.maxFiles, value);
            }
        }

        /// <summary>
        /// Gets or sets what file user has chosen.
        /// </summary>
        public List<FileData> Files
        {
            get
            {
                return this.files;
            }

            set
            {
                if (SetProperty(ref this.files, value))
                {
                    this.RefreshUI();
                }
            }
        }

        /// <summary>
        /// Set which file (media type) will be picked (xlsx, pdf, etc.).
        /// </summary>
        public List<string> Extensions
        {
            get
            {
                return this.ext;
            }

            set
            {
                this.SetProperty(ref this.ext, value);
            }
        }

        /// <summary>
        /// Sets the style title text.
        /// </summary>
        public string TitleText
        {
            get
            {
                return this.titleText;
            }

            set
            {
                this.SetProperty(ref this.titleText, value);
            }
        }

        /// <summary>
        /// Gets or sets the hint text.
        /// </summary>
        public string HintText
        {
            get
            {
                return this.hintText;
            }

            set
            {
                this.SetProperty(ref this.hintText, value);
            }
        }

        /// <summary>
        /// Gets or sets the error message text.
        /// </summary>
        public string ErrorMessageText
        {
            get
            {
                return this.errorMessageText;
            }

            set
            {
                this.SetProperty(ref this.errorMessageText, value);
            }
        }

        /// <summary>
        /// Gets whether files count is exceeded.
        /// </summary>
        public bool IsErrorVisible
        {
            get
            {
                // True when more files are listed than MaxFiles allows, or when the latest pick
                // held an invalid file. Files can hold up to MaxFiles + 3 entries, so this can be
                // true while every file is valid.
                return (this.Files is not null && this.Files.Count > this.MaxFiles) || this.isErrorVisible;
            }
        }

        /// <summary>
        /// Gets the difference between current number of attachments and maximum number on view.
        /// </summary>
        public int MoreFiles
        {
            get
            {
                // Counts picked files that are left out of Files. With 10 picked and Movement 8
                // this gives 2; it is never negative.
                return Math.Max(0, this.pickedFiles.Count - this.Movement);
            }
        }

        /// <summary>
        /// Gets the more text localization.
        /// </summary>
        public string MoreFilesText
        {
            get
            {
                // Chooses the singular label only when MoreFiles is 0 or 1.
                return this.MoreFiles > 1 ? this.translator[LangResources.MoreAttachments]
                    : this.translator[LangResources.MoreAttachment];
            }
        }

        /// <summary>
        /// Gets or sets choose button text.
        /// </summary>
        public string ButtonTitleChooseText
        {
            get
            {
                // Returned in upper case for the translator's current culture; null stays null.
                return this.buttonTitleChooseText?.ToUpper(this.translator.CurrentCultureInfo);
            }

            set
            {
                this.SetProperty(ref this.buttonTitleChooseText, value);
            }
        }

        /// <summary>
        /// Gets or sets add button text.
        /// </summary>
        public string ButtonTitleAddText
        {
            get
            {
                return this.buttonTitleAddText?.ToUpper(this.translator.CurrentCultureInfo);
            }

            set
            {
                this.SetProperty(ref this.buttonTitleAddText, value);
            }
        }

        /// <summary>
        /// Gets whether button is visible or not.
        /// </summary>
        public bool IsButtonVisible
        {
            get
            {
                // Counts only valid files, so invalid entries on the list do not hide the button.
                return (this.Files is null)
                    || (this.Files.Count(d => d.IsValidFile) < this.MaxFiles);
            }
        }

        #endregion

        #region Public commands

        /// <summary>
        /// Gets the remove item command.
        /// </summary>
        public ICommand RemoveItemCommand
        {
            get => this.removeItemCommand;
        }

        /// <summary>
        /// Gets the on add files command.
        /// </summary>
        public IAsyncCommand AddFilesCommand
        {
            get => this.addFilesCommandHandler;
        }

        /// <summary>
        /// Sets the loading action.
        /// </summary>
        public ICommand LoadingCommand
        {
            get => this.loadingCommand;
            set => this.loadingCommand = value;
        }
        #endregion

        #region Constructors

        public MultiFilePickerService(IFilePickerService filePickerService, ITranslator translator)
        {
            this.filePickerService = filePickerService;
            this.translator = translator;
            // Runs before Files is set so the localized texts are in place when the first
            // RefreshUI raises its notifications.
            this.HandleProperties();
            this.pickedFiles = new List<FileData>();
            // Going through the property setter raises the refresh notifications for the empty
            // starting list.
            this.Files = new List<FileData>();
            this.addFilesCommandHandler = new CustomAsyncCommand(AddFiles);
            this.removeItemCommand = new Command<FileData>(RemoveAttachment);
        }

        #endregion
        /// <summary>
        /// Gets the selected files.
        /// </summary>
        /// <returns>List of FileData.</returns>
        public List<FileData> GetFiles()
        {
            // Only valid files are returned, at most MaxFiles of them, even though Files may list
            // more.
            var files = this.Files?.Where(d => d.IsValidFile).Take(this.MaxFiles);
            if (files is not null && files.Any())
            {
                return this.filePickerService.GetFiles(files.ToList());
            }

            return new List<FileData>();
        }

        public void ResetManager()
        {
            // Reloads the labels so they follow a culture change made since construction.
            this.HandleProperties();
            this.pickedFiles?.Clear();
            // Clears the list in place, so the Files setter does not run; the refresh
            // notifications are raised explicitly below.
            this.Files?.Clear();
            this.isErrorVisible = false;
            this.OnPropertyChanged(nameof(this.Files));
            this.RefreshUI();
            // The loading action must be set again after a reset; until then StartLoading does
            // nothing.
            this.LoadingCommand = null;
        }

        private async Task AddFiles()
        {
            // Loading is switched off after the pick whether or not any files came back.
            this.StartLoading(true);
            var result = await this.filePickerService.PickFiles(this.FileSize, this.Extensions);
            if (result != null && result.Any())
            {
                // Drops files already picked, using FileDataComparer, so picking the same file
                // twice does not add a duplicate.
                result = result.Except(this.pickedFiles, new FileDataComparer()).ToList();
                // The error flag reflects only the latest pick: it is set when this batch holds an
                // invalid file and cleared otherwise.
                this.isErrorVisible = result.Exists(d => !d.IsValidFile);
                // Invalid files from earlier picks are dropped before the new batch is appended,
                // so an invalid entry shows for one pick only.
                this.pickedFiles.RemoveAll(d => !d.IsValidFile);
                this.pickedFiles.AddRange(result);
                // Takes the first Movement files in pick order, then sorts valid ones first. With
                // MaxFiles 5, Movement is 8: of 10 picked files the list shows 8 and MoreFiles
                // reports 2.
                this.Files = this.pickedFiles.Take(this.Movement).OrderByDescending(d => d.IsValidFile).ToList();
            }

            // Raised for the backing field name, not the Files property.
            this.OnPropertyChanged(nameof(this.files));
            this.StartLoading(false);
        }

        /// <summary>
        /// Removing attachment.
        /// </summary>
        /// <param name="fileData">FileData.</param>
        private void RemoveAttachment(FileData fileData)
        {
            if (fileData is not null)
            {
                this.pickedFiles.Remove(fileData);
                // Rebuilt from pickedFiles so a file that was beyond the visible window can move
                // into view after a removal.
                this.Files = this.pickedFiles
                .Take(this.Movement)
                .OrderByDescending(d => d.IsValidFile).ToList();
                this.OnPropertyChanged(nameof(this.files));
            }
        }

        /// <summary>
        /// Handle all Properties.
        /// </summary>
        private void HandleProperties()
        {
            this.TitleText = this.translator[LangResources.Attachment];
            this.HintText = this.translator[LangResources.AttachmentHint];
            this.ErrorMessageText = this.translator[LangResources.AttachmentsError];
            this.ButtonTitleChooseText = this.translator[LangResources.ChooseFiles];
            this.ButtonTitleAddText = this.translator[LangResources.AddFile];
        }

        /// <summary>
        /// Start Loading animation.
        /// </summary>
        /// <param name="isLoading">If loading has started.</param>
        private void StartLoading(bool isLoading)
        {
            this.LoadingCommand?.Execute(isLoading);
        }

        private void RefreshUI()
        {
            this.OnPropertyChanged(nameof(this.IsButtonVisible));
            this.OnPropertyChanged(nameof(this.IsErrorVisible));
            this.OnPropertyChanged(nameof(this.MoreFiles));
            this.OnPropertyChanged(nameof(this.MoreFilesText));
        }
    }
}
