using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
    /// <summary>
    /// The native client binds to this interface through its GUID and method order: the keywords of the current record.
    /// </summary>
    [ComVisible(true)]
    [Guid("E5F24E8E-5C51-44D4-8ADA-F6A70DDB90D3")]
    public interface IKeywordBridge
    {
        int GetKeywordCount(int dataSourceId);
        int GetKeywordId(int dataSourceId, int index);
        string GetKeywordName(int dataSourceId, int index);
        string GetKeywordColumnName();
        bool IsForeignGroup();
        int GetIdFromKeyword(int dataSourceId, string keywordName);
        int AddNewKeywordToContainer(int dataSourceId, string keywordName);
        void AddNewKeyword(int dataSourceId, object idOrName);
    }
}
