namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// The default return value of the messagebox (LMB)
    /// </summary>
    public enum MsgBoxDefaultButton
    {
        /// <summary>
        /// Default for < = 2 buttons
        /// </summary>
        Button1 = 0x00000000, // First button is default 
        /// <summary>
        /// Default for  3 buttons
        /// </summary>
        Button2 = 0x00000100, // Second button is default 
        /// <summary>
        /// Default if  = 3 buttons
        /// </summary>
        Button3 = 0x00000200 // Third button is default 
    }
}
