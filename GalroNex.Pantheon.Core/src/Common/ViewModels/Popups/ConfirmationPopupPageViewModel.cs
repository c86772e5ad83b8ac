using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

/// <summary>
/// Yes/no popup: a headline, body texts, optional bullets and two buttons. Completes with true on
/// confirm and false on cancel or dismiss.
/// </summary>
public class ConfirmationPopupPageViewModel : BasePopupViewModel<bool>
{
    public const string TitleParameterKey = NavigationKeys.Title;
    public const string MessageParameterKey = "Message";
    public const string SubMessageParameterKey = "SubMessage";
    public const string BulletTextsParameterKey = NavigationKeys.PopupBulletTextsList;
    public const string ConfirmButtonTextParameterKey = NavigationKeys.ConfirmButtonText;
    public const string CancelButtonTextParameterKey = NavigationKeys.CancelButtonText;
    public const string HideCancelButtonParameterKey = "HideCancelButton";
    public const string ShowIconParameterKey = NavigationKeys.IsIconVisible;

    private string _headlineText;
    private IList<string> _bodyTexts = new List<string>();
    private IList<string> _bulletTexts = new List<string>();
    private string _confirmButtonText;
    private string _cancelButtonText;
    private bool _isCancelButtonVisible = true;
    private bool _isIconVisible;

    public ConfirmationPopupPageViewModel(IBaseService baseService) : base(baseService)
    {
        _confirmButtonText = Translator["Yes"];
        _cancelButtonText = Translator["No"];
    }

    public virtual ICommand ConfirmCommand => new Command(() => TrySetResult(true));

    public virtual ICommand CancelCommand => new Command(() => TrySetResult(false));

    public string HeadlineText
    {
        get => _headlineText;
        set => SetProperty(ref _headlineText, value);
    }

    public IList<string> BodyTexts
    {
        get => _bodyTexts;
        set => SetProperty(ref _bodyTexts, value);
    }

    public IList<string> BulletTexts
    {
        get => _bulletTexts;
        set => SetProperty(ref _bulletTexts, value);
    }

    public string ConfirmButtonText
    {
        get => _confirmButtonText;
        set => SetProperty(ref _confirmButtonText, value, onChanged: () => OnPropertyChanged(nameof(IsConfirmButtonVisible)));
    }

    public string CancelButtonText
    {
        get => _cancelButtonText;
        set => SetProperty(ref _cancelButtonText, value);
    }

    public bool IsCancelButtonVisible
    {
        get => _isCancelButtonVisible;
        set => SetProperty(ref _isCancelButtonVisible, value);
    }

    public bool IsConfirmButtonVisible => !string.IsNullOrEmpty(ConfirmButtonText);

    public bool IsIconVisible
    {
        get => _isIconVisible;
        set => SetProperty(ref _isIconVisible, value);
    }

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        await base.InitializeAwareAsync(navigationParameters);

        if (navigationParameters == null)
        {
            return;
        }

        if (navigationParameters.TryGetValue(TitleParameterKey, out string title))
        {
            HeadlineText = title;
        }

        // Message and sub message are shown as separate paragraphs, in that order.
        BodyTexts = new[] { MessageParameterKey, SubMessageParameterKey }
            .Select(key => navigationParameters.TryGetValue(key, out string text) ? text : null)
            .Where(text => !string.IsNullOrEmpty(text))
            .ToList();

        if (navigationParameters.TryGetValue(BulletTextsParameterKey, out IEnumerable<string> bullets))
        {
            BulletTexts = bullets.ToList();
        }

        if (navigationParameters.TryGetValue(ConfirmButtonTextParameterKey, out string confirmText))
        {
            ConfirmButtonText = confirmText;
        }

        if (navigationParameters.TryGetValue(CancelButtonTextParameterKey, out string cancelText))
        {
            CancelButtonText = cancelText;
        }

        if (navigationParameters.TryGetValue(HideCancelButtonParameterKey, out bool hideCancel))
        {
            IsCancelButtonVisible = !hideCancel;
        }

        if (navigationParameters.TryGetValue(ShowIconParameterKey, out bool showIcon))
        {
            IsIconVisible = showIcon;
        }
    }
}
