using System;
using System.Windows.Input;
using GalroNex.Pantheon.Api.ApiData.AppResource;
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.ExternalApp;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Managers.Device;
using GalroNex.Pantheon.Core.Managers.Permission;
using GalroNex.Pantheon.Core.Models.ViewModels;
using GalroNex.Pantheon.Models.Chores;
using Microsoft.AppCenter.Crashes;
using NLog;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// Component that displays a widget for capturing one or more picture, video or file depending
    /// on the ViewModel that the widget is displayed on.
    /// This view has to be used with one of the following ViewModels:
    /// <br/>   <list type="bullet">
    ///         <item>
    ///             <description><see cref="ChoreConsumerInputPicturesViewModel"/>: </description>
    ///         </item>
    ///         <item>
    ///             <description><see cref="ChoreFileInputHandlersViewModel"/>: </description>
    ///         </item>
    /// </list>
    /// <br/>
    /// Upon construction the View has to receive a configuration with all required parameters.
    /// </summary>
    public sealed partial class MultiFileUploadView : ContentView
    {
        #region Bindable properties

        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(
            nameof(TitleText), typeof(string), typeof(MultiFileUploadView), defaultBindingMode: BindingMode.OneWay);

        public string TitleText
        {
            get => (string) GetValue(TitleTextProperty);
            set => SetValue(TitleTextProperty, value);
        }

        public static readonly BindableProperty ErrorMessageTextProperty = BindableProperty.Create(
            nameof(ErrorMessageText), typeof(string), typeof(MultiFileUploadView), defaultBindingMode: BindingMode.OneWay);

        public string ErrorMessageText
        {
            get => (string) GetValue(ErrorMessageTextProperty);
            set => SetValue(ErrorMessageTextProperty, value);
        }

        public static readonly BindableProperty HintTextProperty = BindableProperty.Create(
            nameof(HintText), typeof(string), typeof(MultiFileUploadView), defaultBindingMode: BindingMode.OneWay);

        public string HintText
        {
            get => (string) GetValue(HintTextProperty);
            set => SetValue(HintTextProperty, value);
        }

        public static readonly BindableProperty IsErrorVisibleProperty = BindableProperty.Create(
            nameof(IsErrorVisible), typeof(bool), typeof(MultiFileUploadView), defaultBindingMode: BindingMode.OneWay);

        public bool IsErrorVisible
        {
            get => (bool) GetValue(IsErrorVisibleProperty);
            set => SetValue(IsErrorVisibleProperty, value);
        }

        public static readonly BindableProperty AddFilesCommandProperty = BindableProperty.Create(
            nameof(AddFilesCommand), typeof(ICommand), typeof(MultiFileUploadView), defaultBindingMode: BindingMode.OneWay);

        public ICommand AddFilesCommand
        {
            get => (ICommand) GetValue(AddFilesCommandProperty);
            set => SetValue(AddFilesCommandProperty, value);
        }

        public static readonly BindableProperty ButtonTitleAddTextProperty = BindableProperty.Create(
            nameof(ButtonTitleAddText), typeof(string), typeof(MultiFileUploadView), defaultBindingMode: BindingMode.OneWay);

        public string ButtonTitleAddText
        {
            get => (string) GetValue(ButtonTitleAddTextProperty);
            set => SetValue(ButtonTitleAddTextProperty, value);
        }

        public static readonly BindableProperty ButtonTitleChooseTextProperty = BindableProperty.Create(
            nameof(ButtonTitleChooseText), typeof(string), typeof(MultiFileUploadView), defaultBindingMode: BindingMode.OneWay);

        public string ButtonTitleChooseText
        {
            get => (string) GetValue(ButtonTitleChooseTextProperty);
            set => SetValue(ButtonTitleChooseTextProperty, value);
        }

        public static readonly BindableProperty MoreFilesTextProperty = BindableProperty.Create(
            nameof(MoreFilesText), typeof(string), typeof(MultiFileUploadView), defaultBindingMode: BindingMode.OneWay);

        public string MoreFilesText
        {
            get => (string) GetValue(MoreFilesTextProperty);
            set => SetValue(MoreFilesTextProperty, value);
        }

        public static readonly BindableProperty WidgetHandlerProperty = BindableProperty.Create(
            nameof(WidgetHandler), typeof(IChoreFileResourceRequestsHandlerModels), typeof(MultiFileUploadView), defaultBindingMode: BindingMode.OneWay);

        public IChoreFileResourceRequestsHandlerModels WidgetHandler
        {
            get => (IChoreFileResourceRequestsHandlerModels) GetValue(WidgetHandlerProperty);
            set => SetValue(WidgetHandlerProperty, value);
        }

        #endregion Bindable properties

        #region Private properties

        /// <summary>
        /// Configuration Object that contains all parameters to build this component.
        /// </summary>
        private MultiFileUploadViewConfiguration configuration;

        /// <summary>
        /// Set a <see cref="MultiFileUploadViewConfiguration"/> for this component.
        /// It allows to initialize the component.
        /// </summary>
        /// <param name="configuration">A configuration object with all required parameters for correct initialization of this component.</param>
        /// <exception cref="ArgumentNullException">Throw exception if the configuration is null.</exception>
        public void SetConfiguration(MultiFileUploadViewConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            this.configuration = configuration;
            Initialize();
        }

        /// <summary>
        /// Initialize this component with the configuration provided in the method <see cref="SetConfiguration"/>.
        /// </summary>
        private void Initialize()
        {
            // Setup texts in widget
            var titleKey = configuration.MaxFiles > 1 ? AppResourceIds.ConsumerInput_TakePicturesTitle
                                                      : AppResourceIds.ConsumerInput_TakePictureTitle;
            var hintKey = configuration.HandlerType == EnumChoreFileInputHandlerType.Pictures
                ? configuration.MaxFiles > 1
                    ? AppResourceIds.ConsumerInput_TakePicturesHint
                    : AppResourceIds.ConsumerInput_TakePictureHint
                : configuration.MaxFiles > 1
                    ? CoreExtensions.GetFileAppResourcesIdK(AppResourceIds.ConsumerInput_FileHandlerHint,
                                                            AppResourceIds.ConsumerInput_FileHandlerHintSingle)
                    : AppResourceIds.ConsumerInput_FileHandlerHintSingle;
            var titleText = CoreExtensions.GetFileAppResourcesIdK(titleKey, AppResourceIds.ConsumerInput_FileHandlerTitle);

            TitleText = titleText.AppResource() + " " + configuration.MaxFiles;
            HintText = hintKey.AppResource() + " " + HumanReadableFriendly.GetHumanReadableSize(configuration.MaxSizeFile);

            ButtonTitleAddText = AppResourceIds.ConsumerInput_TakePictures.AppResource();
            ButtonTitleChooseText = AppResourceIds.ConsumerInput_TakePicture.AppResource();

            BindingContext = this;

            // MissingRequirement is created with any configuration set.
            MissingRequirement = new MissingRequirement
            {
                RequirementTitle = TitleText
            };
        }

        #endregion Private properties
        
        /// <inheritdoc cref="AddFilesCommand"/>
        public async void OnAddFilesCommand()
        {
            // Validate options (number of files and size
            var files = WidgetHandler.Files;
            var maxFiles = configuration.MaxFiles;
            if (files != null && files.Count >= maxFiles)
            {
                ComponentFeedback.TimedAlert(
                    AppResourceIds.ConsumerInput_MaxNumFiles.AppResource(CoreExtensions.FormatInvariant(maxFiles)));
                return;
            }

            try
            {
                FileData file;
                byte[] picture;

                if (configuration.HandlerType == EnumChoreFileInputHandlerType.Pictures)
                {
                    // Only android: On iOS no validation is required: each time that I try to open the app
                    // settings using the Device.OpenAppSettings on iOS the app is stoped instead of showing the
                    // system dialog. This case is not replicable on Android
#if __ANDROID__
                    var canOpenCamera = await PermissionManager.Instance.CheckCameraPermission();
                    if (!canOpenCamera)
                    {
                        ComponentFeedback.Toast(AppResourceIds.PermissionMissing.AppResource());
                        return;
                    }
#endif
                    picture = await AppExternalService.Instance.OpenCameraFile();
                    var fileType = CoreExtensions.GetFileAppResourcesIdK(
                        AppResourceIds.ConsumerInput_Pictures_File, AppResourceIds.ConsumerInput_Pictures_Picture);
                    file = new FileData
                    {
                        fileName = fileType.AppResource() + WidgetHandler.Files.Count,
                        imageBytes = picture
                    };
                }
                else
                {
                    var fileBytes = await AppExternalService.Instance.OpenFile();
                    var extension = string.Empty;
                    if (fileBytes.fileName.IndexOf('.') >= 0)
                    {
                        var parts = fileBytes.fileName.Split('.');
                        extension = parts[parts.Length-1];
                    }
                    file = new FileData
                    {
                        fileName = WidgetHandler.ActionTitle + "." + extension,
                        imageBytes = fileBytes.infoFile
                    };
                    picture = fileBytes.infoFile;
                }

                // Only android image validation when the max size is set.
                if (picture.Length > configuration.MaxSizeFile && configuration.MaxSizeFile != 0 &&
                    CurrentDevice.Instance.AppInfo.PackageName.Equals(AppConstants.PackagesAndroid))
                {
                    ComponentFeedback.TimedAlert(
                        AppResourceIds.ConsumerInput_Pictures_Size_File.AppResource() + picture.Length +
                        AppResourceIds.ConsumerInput_Pictures_Size_File2.AppResource() + configuration.MaxSizeFile +
                        AppResourceIds.ConsumerInput_Pictures_Size_File3.AppResource());
                }
                else
                {
                    WidgetHandler.AddFiles(file);
                }
            }
            catch (Exception e)
            {
                LogAndPresentCant(e);
            }
        }

        private void LogAndPresentCant(Exception e)
        {
            LogManager.GetCurrentClassLogger().Error(e);
            Crashes.TrackError(e);
            MainThread.InvokeOnMainThreadAsync(
                async () =>
                {
                    await App.Instance.MainPage.DisplayAlert(
                        AppResourceIds.Cant.AppResource(), e.Message, AppResourceIds.Ok.AppResource());
                });
        }
    }
}
