/*
 * Contract to get, save, restore and clear a UserFlowState.
 */
namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IUserFlowBuilder
    {
        UserFlowState GetUserFlow();

        void SaveUserFlowState();

        UserFlowState RestoreUserFlowState();

        void ClearUserFlowState();
    }
}
