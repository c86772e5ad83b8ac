/*
 * Contract for a view model that reorders a list by drag and drop, with one command for each drag
 * stage and a switch that enables it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    public interface IDragAndDropListViewModel<T>
    {
        Command<T> DragStartingCommand { get; }

        Command<T> DragOverCommand { get; }

        Command DropCommand { get; }

        Command DropCompletedCommand { get; }

        Command<T> DragLeaveCommand { get; }

        /// <summary>
        /// Receives the list as it was before a reorder and as it is after, so an implementation
        /// can compare the two orders.
        /// </summary>
        Task CollectionOrderChanged(IReadOnlyList<T> previousList, IList<T> currentList);

        bool IsDragAndDropEnabled { get; set; }
    }
}
