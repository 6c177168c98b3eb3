using System;

namespace ValnoRo.MailAccounts.Enums
{
    /// <summary>
    /// This enum is a type above the <see cref="System.Net.SecurityProtocolType"/>. It contains the same items
    /// as <see cref="System.Net.SecurityProtocolType"/>, but you can use the set values.
    /// </summary>
    /// <remarks>
    /// You can not combine <see cref="System.Net.SecurityProtocolType"/> values, but you need to combine them in certain cases.
    /// For example <see cref="System.Net.SecurityProtocolType.Tls12"/> and <see cref="System.Net.SecurityProtocolType.Tls11"/>.
    /// The enum <see cref="System.Net.SecurityProtocolType"/> has incorrect values, that is why you cannot combine them.
    /// 
    /// This enum is a suggestion of a better way to combine SSL/ Tls protocols.
    /// 
    /// Source:
    /// http://stackoverflow.com/questions/1690796/how-do-i-create-a-custom-flag-type-attribute-with-an-enumeration-of-sequential
    /// </remarks>
    [Flags]
    public enum GardatraSecurityProtocol
    {
        /// <summary>
        /// Auto, 0, sets no bit, so it must be tested with equality rather than HasFlag.
        /// </summary>
        Auto = 0x0,

        /// <summary>
        /// Each protocol takes its own pair of bits, so OR-ing values never mixes two protocols.
        /// </summary>
        Ssl2 = 0x00C,    // Specifies the Secure Socket Layer (SSL) 2 security protocol.  
        Ssl3 = 0x030,    // Specifies the Secure Socket Layer (SSL) 3 security protocol.   

        /// <summary>
        /// For example Tls1 | Tls12 is 0x0C0 | 0xC00 = 0xCC0, and each part can still be read back.
        /// </summary>
        Tls1 = 0x0C0,    // Specifies the Transport Layer Security (TLS) 1.0 security protocol.  
        Tls11 = 0x300,   // Specifies the Transport Layer Security (TLS) 1.1 security protocol.  
        
        Tls12 = 0xC00,   // Specifies the Transport Layer Security (TLS) 1.2 security protocol. 
        /// <summary>
        /// Tls13 is not part of TlsAuto.
        /// </summary>
        Tls13 = 0x3000,  // Specifies the Transport Layer Security (TLS) 1.3 security protocol.

        /// <summary>
        /// TlsAuto is 0x0C0 | 0x300 | 0xC00 = 0xFC0.
        /// </summary>
        TlsAuto = Tls1 | Tls11 | Tls12,
    }
}
