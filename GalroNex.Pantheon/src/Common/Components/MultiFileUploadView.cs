/*
 * A ContentView partial that declares a single bindable property, FilePickerService, through which
 * an IMultiFilePickerService instance reaches the view, usually by binding.
 */
using System.IO;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Diagnostics;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// <see cref="MultiFileUploadView"/> enables the viewing of <see cref="PickedFile"/>s selected.
    /// </summary>
    public sealed partial class MultiFileUploadView : ContentView
    {
        #region Properties

        /// <summary>
        /// No default value is given, so the property reads null until a service is set or bound.
        /// </summary>
        public static readonly BindableProperty FilePickerServiceProperty = BindableProperty.Create(nameof(FilePickerService),
            typeof(IMultiFilePickerService),
            typeof(MultiFileUploadView));

        public IMultiFilePickerService FilePickerService
        {
            get => (IMultiFilePickerService)GetValue(FilePickerServiceProperty);

            set => SetValue(FilePickerServiceProperty, value);
        }
        #endregion
    }
}
