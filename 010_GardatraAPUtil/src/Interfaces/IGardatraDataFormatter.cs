/*
 * Declares a COM contract that validates a string against a format, formats any value as text by a
 * format string, and checks file names.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("D1F9008A-7499-480E-9184-5049D3392EDA")]
    public interface IGardatraDataFormatter
    {
        bool IsValid(string value, string format);
        string Format(object value, string format);
        bool IsFileNameValid(string fileName);
    }
}
