using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
    /// <summary>
    /// The native client binds to this interface through its GUID and method order: the image of the current record.
    /// </summary>
    [ComVisible(true)]
    [Guid("995E6592-4A82-4500-BC3C-258F8F8156BE")]
    public interface IImageBridge
    {
        int GetImageDataSourceId();
        void Requery(int dataSourceId);
        object GetFieldValue(string fieldName);
        object GetImage();
        void RemoveImage(int dataSourceId);
        void DuplicateImage(int dataSourceId, int sourceId, int destinationId);
        void MoveImage(int dataSourceId, int oldId, int newId);
    }
}
