/*
 * Hosts two toast areas on a popup page. Errors and warnings go into a collapsible list that is
 * created on first use and dropped once it is emptied. Every other toast type replaces a single
 * animated view. The property setters raise change notification only when the value actually
 * changes, so bindings see each container appear and vanish.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common.View;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.PopupPages
{
	public class AbstractPopupPage : PopupPage, IToastAware
	{
		private IToastContainer _bannerToastContainer;
		private CollapsibleToastView _errorContainer;

		private Grid _toastContainer;
		private ToastHelper _toastHelper;

		public AbstractPopupPage() { }

		public IToastContainer BannerToastContainer
		{
			get => _bannerToastContainer;
			set
			{
				if (_bannerToastContainer != value)
				{
					_bannerToastContainer = value;
					OnPropertyChanged();
				}
			}
		}

		public Grid ToastContainer
		{
			get => _toastContainer;
			private set
			{
				if (_toastContainer != value)
				{
					_toastContainer = value;
					OnPropertyChanged();
				}
			}
		}

		public CollapsibleToastView ErrorContainer
		{
			get => _errorContainer;
			private set
			{
				if (_errorContainer != value)
				{
					_errorContainer = value;
					OnPropertyChanged();
				}
			}
		}
		
		public ToastItem OnToast(string title,
			string description,
			ToastType type,
			ToastOptions options = null)
		{
			// Error and Warning toasts go to the stacked error list and return its item so the
			// caller can hide that item later. All other types fall through and return null.
			if (type == ToastType.Error || type == ToastType.Warning) return OnError(title, description, type);

			var toast = new ToastView
			{
				Title = title,
				Description = description,
				Type = type
			};

			// A ToastHelper is built only when options are given. The close command and
			// HideSuccessMessage detach its touch effect and drop it.
			if (options != null)
			{
				_toastHelper = new ToastHelper(this, toast);
				_toastHelper.ConfigureToastWithOptions(options, toast);
			}

			toast.CloseCommand = new Command(() =>
			{
				if (ToastContainer != null)
				{
					ToastContainer.RemoveWithAnimationAsync();
					_toastHelper?.RemoveTouchEffect();
					_toastHelper = null;
				}
			});

			// Assigning here replaces any toast already shown instead of stacking a second one.
			ToastContainer = toast;
			ToastContainer.StartAppearingAnimation();

			return null;
		}

		public ToastItem OnError(string title, string description, ToastType type)
		{
			var item = new ToastItem
			{
				Title = title,
				Message = description,
				Type = type
			};

			// The container is created lazily, so the bound error view exists only while at least
			// one error is listed.
			if (ErrorContainer == null) ErrorContainer = new CollapsibleToastView();

			ErrorContainer.AddToast(item);
			
			return item;
		}

		/// <summary>
		/// Hide warning error message with given title, message and type.
		/// </summary>
		public void HideWarningErrorMessage(ToastItem item)
		{
			if (ErrorContainer != null)
			{
				// Items are matched on title, message and type, not by reference, so an equal item
				// built elsewhere also hides the toast.
				ErrorContainer.Items.Remove(i => i.Title == item.Title && i.Message == item.Message && i.Type == item.Type);
				// Nulling the emptied container lets the next OnError start a fresh one.
				if (ErrorContainer.Items.Count == 0) ErrorContainer = null;
			}
		}
		
		/// <summary>
		/// Hide all warning error messages
		/// </summary>
		public async Task HideAllWarningErrorMessages()
		{
			if (ErrorContainer != null)
			{
				await ErrorContainer.ClearAll();
				ErrorContainer = null;
			}
		}

		public void HideSuccessMessage()
		{
			if (ToastContainer != null)
			{
				ToastContainer.Children.Clear();
				ToastContainer = null;
				_toastHelper?.RemoveTouchEffect();
				_toastHelper = null;
			}
		}
	}
}
