/*
 * Shows a stack of toast notifications that can collapse to a single title line, and animates the
 * height of its parent ContentView as toasts come and go. Changes to Items drive FirstItem and
 * CollapsedTitle, and attach or detach the parent's SizeChanged handler. That handler animates the
 * parent from its previous height to its new one, sliding and fading the view in when the previous
 * height was zero. ClearAll does the reverse, clearing the items once the parent has shrunk to
 * zero. While a height animation runs, collapse toggles and size reactions are ignored.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
	[XamlFilePath("Common\\Components\\CollapsibleToastView.xaml")]
	public sealed partial class CollapsibleToastView : StackLayout
	{
		private string _collapsedTitle;
		private bool _isCollapsed = true;
		private ToastItem _firstItem;
		private ObservableCollection<ToastItem> _items;
		/// <summary>
		/// Parent height seen at the last SizeChanged; zero or less selects the entrance animation.
		/// </summary>
		private double _prevHeight = 0;
		/// <summary>
		/// Set when a height animation starts and cleared 100 ms after its final step.
		/// </summary>
		private bool _containerAnimationInProcess = false;

		public CollapsibleToastView()
		{
			// Starts transparent; the entrance branch of the size handler fades it to 1.
			Opacity = 0;
			// Each execution toggles IsCollapsed rather than only expanding.
			ExpandCommand = new Command(ExecuteCollapseCommand);
			_items = new ObservableCollection<ToastItem>();
			_items.CollectionChanged += ItemsOnCollectionChanged;
			InitializeComponent();
		}

		~CollapsibleToastView()
		{
			_items.CollectionChanged -= ItemsOnCollectionChanged;
		}

		public ICommand ExpandCommand { get; set; }

		public bool IsCollapsed
		{
			get => _isCollapsed;
			private set
			{
				if (_isCollapsed != value)
				{
					_isCollapsed = value;
					OnPropertyChanged();
				}
			}
		}

		public string CollapsedTitle
		{
			get => _collapsedTitle;
			private set
			{
				if (_collapsedTitle != value)
				{
					_collapsedTitle = value;
					OnPropertyChanged();
				}
			}
		}

		public ToastItem FirstItem
		{
			get => _firstItem;
			private set
			{
				if (_firstItem != value)
				{
					_firstItem = value;

					// With several toasts the change handlers use the first message instead, e.g.
					// a sole toast with a blank Title and the Message "Saved" shows "Saved".
					if (_firstItem != null && Items.Count == 1)
					{
						CollapsedTitle = string.IsNullOrWhiteSpace(_firstItem.Title) ? _firstItem.Message : _firstItem.Title;
					}

					OnPropertyChanged();
				}
			}
		}

		public ObservableCollection<ToastItem> Items
		{
			get => _items;
			private set
			{
				if (_items != value)
				{
					_items = value;
					OnPropertyChanged();
				}
			}
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
		}

		public void AddToast(ToastItem item)
		{
			// A toast matching on Title, Message and Type is not added again; the stack expands
			// instead so the existing one can be seen.
			if (Items.Any(i => i.Title == item.Title && i.Message == item.Message && i.Type == item.Type))
			{
				IsCollapsed = false;
				return;
			}

			Items.Add(item);
		}

		public async Task ClearAll()
		{
			if (_items == null || _items.Count == 0)
			{
				return;
			}

			var parent = Parent as ContentView;

			// Items are cleared only after the height reaches zero, on the main thread; the
			// resulting Reset detaches the size handler.
			Action onAnimationCompletion = () =>
			{
				DeviceExtensions.InvokeOnMainThreadAndForget(() =>
				{
					Items.Clear();
				});
			};

			AnimateParentContainer(parent, parent.Height, 0, onAnimationCompletion);
			this.FadeTo(0, _duration);
			// Moving up by its own height plus the parent's Y takes the view above the container's
			// top edge.
			await this.TranslateTo(0, -(this.Height + parent.Y), _duration, Easing.SinInOut);
		}

		private void ExecuteCollapseCommand()
		{
			if (_containerAnimationInProcess)
			{
				return;
			}

			IsCollapsed = !IsCollapsed;
		}

		private void ItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			var parent = Parent as View;

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					HandleAddCollectionChangedAction(e, parent);
					break;

				case NotifyCollectionChangedAction.Remove:
					HandleRemoveCollectionChangedAction(e, parent);
					break;

				case NotifyCollectionChangedAction.Reset:
					HandleResetCollectionChangedAction(parent);
					break;
			}
		}

		private async void CollapsibleToastViewOnSizeChanged(object sender, EventArgs e)
		{
			if (!(Parent is ContentView parent))
			{
				return;
			}

			// The baseline is updated even during an animation, so the next comparison starts from
			// the latest height.
			var oldHeight = _prevHeight;
			_prevHeight = parent.Height;

			if (_containerAnimationInProcess) return;

			// Differences of 10 or less are ignored, e.g. 100 to 108 does nothing, while 100 to
			// 180 animates from 100 to 180.
			if (Math.Abs(oldHeight - parent.Height) > 10)
			{
				if (oldHeight <= 0)
				{
					AnimateParentContainer(parent, startHeight: 0, endHeight: parent.Height);
					TranslationY = -(this.Height + this.Y);
					this.FadeTo(1, _duration);
					await this.TranslateTo(0, 0, _duration, Easing.SinInOut);
				}
				else
				{
					AnimateParentContainer(parent, startHeight: oldHeight, endHeight: parent.Height);
				}
			}
		}

		private void AnimateParentContainer(ContentView parent, double startHeight, double endHeight, Action animationFinishedAction = null)
		{
			_containerAnimationInProcess = true;
			Action<double> animationStep = async input =>
			{
				parent.HeightRequest = input;

				// The step within 1 of the target counts as the last one; HeightRequest -1 then
				// hands the height back to normal layout.
				if (Math.Abs(input - endHeight) < 1)
				{
					animationFinishedAction?.Invoke();
					await Task.Delay(100);

					parent.HeightRequest = -1;
					_containerAnimationInProcess = false;
				}
			};

			parent.Animate("pageContentMovingAnimation", animationStep, startHeight, endHeight, rate: 5, length: _duration, easing: Easing.SinInOut);
		}

		private void ItemRootGridSizeChanged(object sender, EventArgs e)
		{
			var itemRootGrid = sender as Grid;
			var mappedItem = itemRootGrid.BindingContext as ToastItem;

			if (itemRootGrid.Height > 0)
			{
				// Only the first toast stays visible, and only while its grid is taller than 70.
				mappedItem.IsVisible = itemRootGrid.Height > 70 && FirstItem == mappedItem;
			}
		}

		private void HandleAddCollectionChangedAction(NotifyCollectionChangedEventArgs e, View parent)
		{
			// An Add from ObservableCollection carries no OldItems, so these checks pass on every
			// add.
			if (e.OldItems == null || e.OldItems.Count == 0)
			{
				if (Items.Count > 0)
				{
					var firstItem = Items.First();
					FirstItem = firstItem;
				}
			}

			if (e.OldItems == null || e.OldItems.Count <= 1)
			{
				if (Items.Count > 1)
				{
					CollapsedTitle = Items.First().Message;
				}
			}

			if (parent != null)
			{
				if (e.OldItems == null || e.OldItems.Count <= 1)
				{
					if (Items.Count > 0)
					{
						// Removing before adding keeps the handler from being attached twice.
						parent.SizeChanged -= CollapsibleToastViewOnSizeChanged;
						parent.SizeChanged += CollapsibleToastViewOnSizeChanged;
					}
				}
			}

			FirstItem.IsVisible = _items.Count > 0;
			IsCollapsed = false;
		}

		private void HandleRemoveCollectionChangedAction(NotifyCollectionChangedEventArgs e, View parent)
		{
			// When toasts remain, FirstItem moves to the current head of the list.
			if (e.OldItems != null && e.OldItems.Count > 0 && Items.Count > 0 && e.OldItems[0] != _items.First())
			{
				var firstItem = _items.First();
				FirstItem = firstItem;
			}
			else if (_items.Count == 1)
			{
				CollapsedTitle = string.IsNullOrWhiteSpace(FirstItem.Title) ? FirstItem.Message : FirstItem.Title;
			}

			if (Items.Count > 1)
			{
				CollapsedTitle = Items.First().Message;
			}

			// Once empty, the stack is reset to expanded and stops reacting to parent size
			// changes.
			if (Items.Count == 0)
			{
				IsCollapsed = false;

				if (parent != null)
				{
					parent.SizeChanged -= CollapsibleToastViewOnSizeChanged;
				}
			}

			FirstItem.IsVisible = _items.Count > 0;
		}

		private void HandleResetCollectionChangedAction(View parent)
		{
			// Only the handler is detached; FirstItem and CollapsedTitle keep their last values.
			if (parent != null)
			{
				parent.SizeChanged -= CollapsibleToastViewOnSizeChanged;
			}
		}
	}
}
