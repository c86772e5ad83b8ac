/*
 * Declares two ways to apply a FilterAction, one synchronous and one returning a Task, plus an
 * IsAsyncOperation flag for choosing between them.
 */
namespace GalroNex.Pantheon.Models.Filters
{
    public interface IFilterReducer
    {
        void Reduce(FilterAction filterAction);
        System.Threading.Tasks.Task ReduceAsync(FilterAction filterAction);
        bool IsAsyncOperation { get; }
    }
}
