namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// MessageBox icons
    /// </summary>
    public enum MsgBoxIcon
    {
        ///<summary>
        /// No icon
        ///</summary>
        None = 0x00000000,
        /// <summary>
        /// x-Icon
        /// </summary>
        Error = 0x00000010,
        /// <summary>
        /// Refer to Error
        /// </summary>
        Hand = 0x00000010, 
        /// <summary>
        /// Refer to Error
        /// </summary>
        Stop = 0x00000010,

        /// <summary>
        /// ?-Icon
        /// </summary>
        Question = 0x00000020,

        /// <summary>
        /// !-Icon
        /// </summary>
        Exclamation = 0x00000030,
        /// <summary>
        /// Refer to Exclamation
        /// </summary>
        Warning = 0x00000030,

        
        /// <summary>
        ///  "i" -Icon
        /// </summary>
        Asterisk = 0x00000040,
        /// <summary>
        /// Refer to Asterisk
        /// </summary>
        Information = 0x00000040
    }
}
