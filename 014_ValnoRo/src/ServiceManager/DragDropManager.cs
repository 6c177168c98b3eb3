/*
 * Turns Windows Forms drag events into system events on the shared event manager and reports
 * whether any listener accepted the data. Enter and over events set the drag effect to Copy on
 * acceptance and to None otherwise, while a drop only broadcasts. BroadcastMessage fills the
 * manager's shared parameter store and tries file, mail-descriptor and text handling in that
 * order. It reads the listeners' answers from the RESULT and REBOUNCE entries of that same store.
 */
using System.Windows.Forms;
using ValnoRo.APServices.Interfaces;
using ValnoRo.APServices.Types;

namespace ValnoRo.ServiceManager
{
    class DragDropManager : IAPDragDropManager
    {
        public DragDropManager()
        {
        }

        public void OnDragEnter(APEventSource eventSource, int dataSourceHandle, string tableName, string fieldName,
                                DragEventArgs e)
        {
            e.Effect = OnDragEnter(eventSource, dataSourceHandle, tableName, fieldName, e.Data);
        }

        public void OnDragOver(APEventSource eventSource, int dataSourceHandle, string tableName, string fieldName,
                               DragEventArgs e)
        {
            e.Effect = OnDragOver(eventSource, dataSourceHandle, tableName, fieldName, e.Data);
        }

        public void OnDragDrop(APEventSource eventSource, int dataSourceHandle, string tableName, string fieldName,
                               DragEventArgs e)
        {
            DoDragDrop(eventSource, dataSourceHandle, tableName, fieldName, e.Data);
        }

        /// <summary>
        /// Maps acceptance by any listener to the Copy effect. When no listener accepts, the effect
        /// stays None, which refuses the drag.
        /// </summary>
        DragDropEffects OnDragEnter(APEventSource eventSource, int dataSourceHandle, string tableName, string fieldName,
                                    IDataObject ido)
        {
            DragDropEffects result = DragDropEffects.None;

            if (BroadcastMessage(APSystemEventType.DragEnter, dataSourceHandle, tableName, fieldName, ido))
            {
                result = DragDropEffects.Copy;
            }
            return result;
        }

        DragDropEffects OnDragOver(APEventSource eventSource, int dataSourceHandle, string tableName, string fieldName,
                                   IDataObject ido)
        {
            DragDropEffects result = DragDropEffects.None;

            if (BroadcastMessage(APSystemEventType.DragOver, dataSourceHandle, tableName, fieldName, ido))
            {
                result = DragDropEffects.Copy;
            }
            return result;
        }

        void DoDragDrop(APEventSource eventSource, int dataSourceHandle, string tableName, string fieldName,
                        IDataObject ido)
        {
            BroadcastMessage(APSystemEventType.FileDropped, dataSourceHandle, tableName, fieldName, ido);
        }

        /// <summary>
        /// Each stage runs only while no earlier stage was accepted, and listeners accept by
        /// setting RESULT to a nonzero value. For DragEnter and DragOver the event type stays the
        /// same through all stages. A drop is renamed per stage: FileDropped for files,
        /// FileGroupDropped for mail descriptors and StringDropped for text.
        /// </summary>
        bool BroadcastMessage(APSystemEventType eType, int dataSourceHandle, string tableName, string fieldName,
                              IDataObject ido)
        {
            bool result = false;
            bool rebounce = false;

            IAPEventManager eventManager = null;
            IAPParameters parameters = null;

            eventManager = GardatraMain.Container.ResolveType<IAPEventManager>();

            parameters = eventManager.GetParameters();
            // Clearing first keeps entries from an earlier drag out of this one, since the store
            // is shared. RESULT starts at 0, so a listener that stays silent counts as not
            // accepting.
            parameters.Clear();
            parameters.SetValue("TABLEHANDLE", dataSourceHandle);
            parameters.SetValue("TABLENAME", tableName);
            parameters.SetValue("FIELD", fieldName);
            parameters.SetValue("DATAOBJECT", ido);
            parameters.SetValue("RESULT", 0);

            bool isDataFile = ido.GetDataPresent(DataFormats.FileDrop);
            bool isDataString = ido.GetDataPresent(DataFormats.Text) || ido.GetDataPresent(DataFormats.UnicodeText);
            bool isDataEmail = ido.GetDataPresent("FileGroupDescriptorW") || ido.GetDataPresent("FileGroupDescriptor");

            if (isDataFile)
            {
                // File and File-Groups lead to this case...
                string[] files = (string[])ido.GetData(DataFormats.FileDrop, false);

                // Joins the paths with '*': [a.txt, b.txt] becomes "a.txt*b.txt", and a single
                // file gets no separator.
                string filenames = "";
                foreach (string file in files)
                {
                    if (filenames.Length > 0)
                    {
                        filenames += "*";
                    }

                    filenames += file;
                }

                parameters.SetValue("FILENAMES", filenames);
                eventManager.BroadcastSystemEvent(eType, parameters);

                result = GetParameterAsBool(parameters, "RESULT"); ;
            }
            if (!result)
            {
                if (isDataEmail)
                {
                    if (eType == APSystemEventType.FileDropped)
                    {
                        eType = APSystemEventType.FileGroupDropped;
                    }
                    eventManager.BroadcastSystemEvent(eType, parameters);

                    rebounce = GetParameterAsBool(parameters, "REBOUNCE");
                    result = GetParameterAsBool(parameters, "RESULT");

                }
            }
            if (!result)
            {
                if (isDataString)
                {
                    if (eType == APSystemEventType.FileDropped || eType == APSystemEventType.FileGroupDropped)
                    {
                        eType = APSystemEventType.StringDropped;
                    }
                    // Asks for UnicodeText with conversion allowed, so data offered only as Text
                    // can also be returned.
                    string text = (string)ido.GetData(DataFormats.UnicodeText, true);
                    parameters.SetValue("TEXT", text);
                    eventManager.BroadcastSystemEvent(eType, parameters);

                    result = GetParameterAsBool(parameters, "RESULT");
                }
            }
            // A second pass runs only when the mail-descriptor stage of a drop was accepted and a
            // listener set REBOUNCE. RESULT is reset, and the data is sent again as FileDropped if
            // FILENAMES holds text, otherwise as StringDropped. The answer to that second pass is
            // the final result. After an accepted text stage eType is already StringDropped, so no
            // second pass follows.
            if (result && rebounce && eType == APSystemEventType.FileGroupDropped)
            {
                result = false;
                if (parameters != null) parameters.SetValue("RESULT", 0);
                if (eventManager != null)
                {
                    if (string.IsNullOrEmpty(parameters.GetValue("FILENAMES") as string))
                    {
                        eventManager.BroadcastSystemEvent(APSystemEventType.StringDropped, parameters);
                    }
                    else
                    {
                        eventManager.BroadcastSystemEvent(APSystemEventType.FileDropped, parameters);
                    }
                }
                result = GetParameterAsBool(parameters, "RESULT");
            }
            return result;
        }

        /// <summary>
        /// Reads an entry as an integer flag through its text form. For example, 1 or "1" gives
        /// true, while 0, null, a missing name, or text that does not parse, such as a bool true
        /// ("True"), gives false.
        /// </summary>
        bool GetParameterAsBool(IAPParameters par, string parameterName)
        {
            bool result = false;
            object resObj = null;
            if (par != null)
            {
                resObj = par.GetValue(parameterName);
                int res;
                if (!(resObj == null))
                {
                    if (int.TryParse(resObj.ToString(), out res))
                    {
                        if (res != 0)
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

    }
}
