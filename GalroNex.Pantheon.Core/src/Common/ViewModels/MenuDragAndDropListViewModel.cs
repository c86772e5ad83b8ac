/*
 * Provides drag-and-drop reordering for a menu list view model that also takes an auth service. A
 * drag saves the dragged item and a copy of the list. Hovering moves the item into the hovered
 * slot, and a successful drop sends the before and after orders to the overridable
 * CollectionOrderChanged, which runs without being awaited. When a drag ends without a drop, the
 * list goes back to the saved copy.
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
    public class MenuDragAndDropListViewModel<T> : BaseMenuListViewModel<T>, IDragAndDropListViewModel<T>
    {
        private T _candidate;
        private IReadOnlyList<T> _previousList;
        private bool _dropCompleted;
        private T _draggedOverItem;
        private bool _isDragAndDropEnabled;

        public MenuDragAndDropListViewModel(IBaseService baseService, IAuthService authService, IKeyboardService keyboardService = null) : base(baseService, authService, keyboardService)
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
        /// The default does nothing. Subclasses can persist the new order here, and receive the
        /// pre-drag copy and the reordered list.
        /// </summary>
        public virtual Task CollectionOrderChanged(IReadOnlyList<T> previousList, IList<T> currentList)
        {
            return Task.CompletedTask;
        }

        private void OnDragStarting(T target)
        {
            _candidate = target;
            // The snapshot is taken before any reordering and serves both rollback and change
            // reporting.
            _previousList = Items.ToList();
            _dropCompleted = false;
        }

        private void OnDragOver(T target)
        {
            // Skips the move if no drag has started, if the target is the dragged item, or if the
            // target was already handled and no DragLeave has reset it.
            if (ReferenceEquals(_candidate, null) || _candidate.Equals(target) || (!ReferenceEquals(_draggedOverItem, null) && _draggedOverItem.Equals(target)))
                return;

            _draggedOverItem = target;
         
            // Example: for [A,B,C,D] with D dragged over B, Move(3,1) produces [A,D,B,C].
            Items.Move(Items.IndexOf(_candidate), Items.IndexOf(target));
        }

        private void OnDragLeave(T target)
        {
            // Only a non-null target clears the last hovered item, which lets the same item
            // trigger a move again.
            if (!ReferenceEquals(target, null))
                _draggedOverItem = default;
        }

        private void OnDrop()
        {          
            _dropCompleted = true;
            // Sets the success flag before reporting, so the later DropCompleted does not roll
            // back.
            CollectionOrderChanged(_previousList, Items).FireAndForgetSafeAsync();
        }

        private void OnDropCompleted()
        {
            // Reached without a Drop, as with a drag released outside a target, so the list
            // reverts to the snapshot.
            if (!_dropCompleted)
                Items.ReplaceRange(_previousList);
        }
    }
}
