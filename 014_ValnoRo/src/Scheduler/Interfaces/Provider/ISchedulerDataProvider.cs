namespace ValnoRo.Scheduler.Interfaces.Provider
{
    /// <summary>
    /// Provider data access.
    /// </summary>
    public interface ISchedulerDataProvider
    {
        /// <summary>
        /// Is not reuired to call
        /// </summary>
        void DropIdentityIfCan();
    }
}
