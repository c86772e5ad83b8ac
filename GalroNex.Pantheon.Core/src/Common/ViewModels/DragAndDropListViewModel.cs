/*
 * Adds drag-and-drop reordering to a list view model. DragStarting records the dragged item and a
 * copy of the current order. Each DragOver moves that item to the hovered item's position. Drop
 * marks success and reports the old and new orders through CollectionOrderChanged without awaiting
 * it. DropCompleted restores the copy if no Drop happened, so a cancelled drag leaves the order as
 * it was.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    public class DragAndDropListViewModel<T> : BaseListViewModel<T>, IDragAndDropListViewModel<T>
    {
        private T _candidate;
        private IReadOnlyList<T> _previousList;
        private bool _dropCompleted;
        private T _draggedOverItem;
        private bool _isDragAndDropEnabled;

        public DragAndDropListViewModel(IBaseService baseService, IKeyboardService keyboardService = null) : base(baseService, keyboardService)
        {
            DragStartingCommand = new Command<T>(OnDragStarting);
            DragOverCommand = new Command<T>(OnDragOver);
            DragLeaveCommand = new Command<T>(OnDragLeave);
            DropCommand = new Command(OnDrop);
            DropCompletedCommand = new Command(OnDropCompleted);
        }

        public Command<T> DragStartingCommand { get; }

        public Command<T> DragOverCommand { get; }

        public Command DropCommand { get; }

        public Command DropCompletedCommand { get; }

        public Command<T> DragLeaveCommand { get; }

        public bool IsDragAndDropEnabled
        {
            get => _isDragAndDropEnabled;
            set => SetProperty(ref _isDragAndDropEnabled, value);
        }

        /// <summary>
        /// Override to react to a finished reorder; previousList is the order before the drag and
        /// currentList is the live Items.
        /// </summary>
        public virtual Task CollectionOrderChanged(IReadOnlyList<T> previousList, IList<T> currentList)
        {
            return Task.CompletedTask;
        }

        private void OnDragStarting(T target)
        {
            _candidate = target;
            // Copies Items before any move so a cancelled drag can restore it and
            // CollectionOrderChanged can compare orders.
            _previousList = Items.ToList();
            _dropCompleted = false;
        }

        private void OnDragOver(T target)
        {
            // Nothing moves without an active drag, when hovering over the dragged item itself, or
            // when the target is still the last hovered item until DragLeave clears it.
            if (ReferenceEquals(_candidate, null) || _candidate.Equals(target) || (!ReferenceEquals(_draggedOverItem, null) && _draggedOverItem.Equals(target)))
                return;

            _draggedOverItem = target;

            // Example: Items [A,B,C,D] with A dragged over C gives Move(0,2), which yields
            // [B,C,A,D].
            Items.Move(Items.IndexOf(_candidate), Items.IndexOf(target));
        }

        private void OnDragLeave(T target)
        {
            // A null target leaves the last hovered item in place.
            if (!ReferenceEquals(target, null))
                _draggedOverItem = default;
        }

        private void OnDrop()
        {
            _dropCompleted = true;
            // The handler is started but not awaited, so the drop returns at once.
            CollectionOrderChanged(_previousList, Items).FireAndForgetSafeAsync();
        }

        private void OnDropCompleted()
        {
            // No Drop since DragStarting means the drag was cancelled, so the saved order is put
            // back.
            if (!_dropCompleted)
                Items.ReplaceRange(_previousList);
        }
    }
}
