// Stand-in for the maker's library (Renbetec.Common.Log4Net): the message kinds Logger.Log takes.
namespace Renbetec.Common.Log4Net
{
    public enum MessageTypes
    {
        Info,
        Error
    }
}
