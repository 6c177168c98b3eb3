/*
 * A read-only named filter with its SQL statement and numeric id, returned in arrays by
 * IXpoBridge.GetFilters.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("AFF73347-C9D6-4C0D-B64D-E5EE5793010D")]
    public interface IXpoFilter
    {
        string Name { get; }
        string SqlStatement { get; }
        int Id { get; }
    }
}
