using System;

namespace ValnoRo.ProcessCommunication.Interfaces
{
    /// <summary>
    /// Server
    /// </summary>
    public interface ISchedulerServer : IDisposable
    {
        /// <summary>
        /// Wether this service is activated
        /// </summary>
        bool IsRunning
        {
            get;
        }

        /// <summary>
        /// Start this service
        /// </summary>
        void Start();

    }
}
