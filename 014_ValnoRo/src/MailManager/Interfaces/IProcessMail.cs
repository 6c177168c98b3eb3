namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Daten einer Mail, die über das ProzessTool versendet wird.
    /// </summary>
    public interface IProcessMail
    {
        /// <summary>
        /// Marks the mail as sent through the process tool; the other members are only meaningful
        /// when this is true.
        /// </summary>
        bool IsProccesMail { get; set; }

        /// <summary>
        /// When true, a new process starts and ProcessId is 0; otherwise ProcessId names the
        /// existing process.
        /// </summary>
        bool CreateNewProcess { get; set; }

        /// <summary>
        /// 0 when CreateNewProcess is true.
        /// </summary>
        int ProcessId { get; set; }

        /// <summary>
        /// The task within the process that the mail belongs to.
        /// </summary>
        int ProcessTaskId { get; set; }
    }
}
