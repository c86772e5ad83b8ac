/*
 * Contract for an asynchronous callback run when a tab is switched away from.
 */
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface ITabSwitchedFromAware
    {
        Task OnSwitchedFrom();
    }
}
