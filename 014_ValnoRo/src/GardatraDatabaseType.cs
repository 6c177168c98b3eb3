using System;

namespace ValnoRo {

    /// <summary>
    /// Enumeration of single databases used in this system
    /// </summary>
    [Flags]
    public enum GardatraDatabaseType {
        /// <summary>
        /// Flag values are powers of two so that several databases can be combined in one value.
        /// </summary>
        Addresses = 0x1,
        User = 0x2,
        Appointment = 0x4,
        System = 0x8,
        PersonalData = 0x10
    }
}
