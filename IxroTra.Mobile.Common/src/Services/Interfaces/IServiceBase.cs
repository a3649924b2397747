namespace IxroTra.Mobile.Common.Services.Interfaces
{
    /// <summary>
    /// Defines methods that all repository services implement.
    /// </summary>
    public interface IServiceBase
    {
        /// <summary>
        /// Signals an abort to any services currently syncing.
        /// </summary>
        void CancelAllTasks();
    }
}
