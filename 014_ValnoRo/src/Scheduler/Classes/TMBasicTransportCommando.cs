/*
 * Bundles a command name with untyped data, a flag, an address GUID string and a count as public
 * fields.
 */
using System;

namespace ValnoRo.Scheduler.Classes
{
    [Serializable]
    public class TMBasicTransportCommando 
    {
        public string CommandoName;
        public object Data;
        public bool privateOnly;
        public string adressGUID;
        public int count;
    }
}
