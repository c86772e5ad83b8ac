/*
 * Holds everything a caller supplies to open a picker page: the keys it is navigated with, the
 * items already selected, and delegates that load, search, describe and check items. It has no
 * logic of its own. The delegates take items as plain objects, so one set of parameters can serve
 * any item type.
 */
using System.Collections;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using System;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Consts;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker
{
    public class PickerParameters
    {
        /// <summary>
        /// Navigation keys a picker page opens with: the parameters and the title are read under
        /// the keys BasePickerPageViewModel reads.
        /// </summary>
        public const string ViewModelBindingContextKey = NavigationKeys.PickerParameters;
        /// <summary>
        /// nameof makes this key's value the identifier's own name, unlike the keys beside it,
        /// which reuse shared navigation keys.
        /// </summary>
        public const string ShowConfirmationButtonKey = nameof(ShowConfirmationButtonKey);
        public const string ConfirmationButtonTextKey = NavigationKeys.ButtonText;
        public const string HeaderTextKey = NavigationKeys.Title;

        public IEnumerable SelectedItems { get; set; }

        public bool HasNoneOption { get; set; }
        /// <summary>
        /// Items come wrapped in ResponseData, unlike ThresholdSourceLoadingFactory and
        /// SearchFactory, which return bare sequences.
        /// </summary>
        public Func<Task<ResponseData<IEnumerable>>> ItemsSourceFactory { get; set; }

        public Func<Task<IEnumerable>> ThresholdSourceLoadingFactory { get; set; }
        public Func<string, Task<IEnumerable>> SearchFactory { get; set; }
        public Func<object, string> TitleSelector { get; set; }
        public Func<object, string> DescriptionSelector { get; set; }
        public Func<object, string> IdSelector { get; set; }
        public Func<object, bool> IsDisabledSelector { get; set; }
        public Action<object, bool> ItemSelected { get; set; }
        public ICommand DataSelectionConfirmed { get; set; }
        public Func<object, bool> CheckIsSelectedFunc { get; set; }
        public bool MultiSelectionEnabled { get; set; }
    }
}
