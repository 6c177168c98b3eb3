/*
 * Parameter bag for event callbacks, read by name or by position through GetCount, GetValueAt and
 * ParameterName.
 */
namespace ValnoRo.APServices.Interfaces
{
    public interface IAPParameters
    {
        void Clear();
        void SetValue(string name, object value);
        object GetValue(string name);
        object GetValueAt(int index);
        int GetCount();
        string ParameterName(int index);
    }
}
