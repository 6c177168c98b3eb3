using System;

namespace ValnoRo.Mailer.Types
{
    public enum ReceiverError
    {
        /// <summary>
        /// Fehler bei SendMail/SerialSend
        /// </summary>
        Exception = 0,
        /// <summary>
        /// The receiver has no mail address.
        /// </summary>
        NoMailAdress = 1,
        NoRecordset = 2,
        NoMapper = 3
    }
}
