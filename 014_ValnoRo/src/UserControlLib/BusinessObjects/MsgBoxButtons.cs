namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// MessageBox buttons
    /// </summary>
    public enum MsgBoxButtons
    {
        /// <summary>
        /// Button OK, default return value Ok
        /// </summary>
        OK = 0,
        /// <summary>
        /// ButtonOK, ButtonCancel, default return value OK
        /// </summary>
        OKCancel = 1,
        /// <summary>
        /// Button Help, Default Returnvalue Abort
        /// </summary>
        AbortRetryIgnore = 2,
        /// <summary>
        /// Buttons Yes, No & Cancel, Default Returnvalue Yes
        /// </summary>
        YesNoCancel = 3,
        /// <summary>
        /// Buttons Yes & No, Default Returnvalue Yes
        /// </summary>
        YesNo = 4,
        /// <summary>
        /// Buttons Retry & Cancel, Default Returnvalue Retry
        /// </summary>
        RetryCancel = 5
    }
}
