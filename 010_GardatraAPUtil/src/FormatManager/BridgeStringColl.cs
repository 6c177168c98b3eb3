/*
 * Wraps a sequence of strings for COM callers as a fixed list read by count and position. The
 * sequence is copied once, when the object is built.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.FormatManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Gardatra.BridgeStringColl")]
    [Guid("AB2DCC72-61FD-4067-B220-AD6729084262")]
    public class BridgeStringColl : IBridgeStringColl
    {
        private readonly List<string> _stringCollection;

        public BridgeStringColl(IEnumerable<string> strColl)
        {
            this._stringCollection = strColl.ToList();
        }

        public int GetCount()
        {
            return this._stringCollection.Count;
        }

        public string GetItem(int index)
        {
            string result = string.Empty;
            // Out-of-range positions, negative or past the end, yield an empty string instead of
            // throwing.
            if (index >= 0 && index < this._stringCollection.Count)
            {
                result = this._stringCollection[index];
            }

            return result;
        }
    }
}
