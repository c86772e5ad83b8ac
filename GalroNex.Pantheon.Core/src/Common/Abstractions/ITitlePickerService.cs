using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Shows the list of personal titles and passes the chosen one to the command.
    /// </summary>
    public interface ITitlePickerService
    {
        Task SelectTitle(ITitleManager titleManager, string selectedTitle, ICommand titleSelectionCommand);
    }
}
