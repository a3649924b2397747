/*
 * Contract for switching a chaos mode on and off and checking whether it is active.
 */
namespace IxroTra.Mobile.DeveloperModule.Services.Interfaces
{
    public interface IChaosModeService
    {
        bool IsChaosActive { get; }

        void EnterChaosMode();

        void ExitChaosMode();
    }
}
