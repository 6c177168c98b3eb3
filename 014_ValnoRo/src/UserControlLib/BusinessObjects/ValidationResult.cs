using System;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Validation result of IsUserControl's validation method
    /// </summary>
    [Flags]
    public enum ValidationResult
    {

        /// <summary>
        /// Validation passed (no reason)
        /// </summary>
        None = 0,


        /// <summary>
        /// Required value is null or not entered
        /// </summary>
        InputRequiredFailed = 1, // 0x0001
    }
}
