/*
 * COM interface with one call, InitReplicationConverter, and no data passed.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
    [ComVisible(true)]
    [Guid("A26850AD-6400-4E56-80C9-19458F0B43A4")]
    public interface IReplicationConverterBridge
    {
        void InitReplicationConverter();
    }
}
