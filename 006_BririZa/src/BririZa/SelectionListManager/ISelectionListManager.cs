
/*
 * A selection list manager contract that shows, creates, edits and closes lists, plus a callback
 * interface whose Closed method signals closing.
 */
namespace BririZa.SelectionListManager
{
    internal interface ISelectionListManager_old
    {
        void ShowSelectionListManager();
        void NewSelectionList();
        void EditSelectionList(string logicalName);
        void setICallBackInstance(object in_instance);

        void CloseAll();
    }

    internal interface ICallBack
    {
        void Closed();
    }
}
