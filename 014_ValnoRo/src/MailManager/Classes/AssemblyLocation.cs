/*
 * Serializable three-value enum; Gac, GardatraModule and AbsolutePath take implicit values 0, 1
 * and 2.
 */
using System;

namespace ValnoRo.MailManager.Classes
{
    [Serializable]
    public enum AssemblyLocation
    {
        Gac,
        GardatraModule,
        AbsolutePath
    }
}
