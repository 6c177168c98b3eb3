/*
 * Keeps a named-value store and a listener registry that together carry parameters between callers
 * and registered listeners. APParameters holds name/value pairs in insertion order with a linear,
 * case-sensitive lookup. ServiceManager owns one such store and hands it out through
 * GetParameters, so every caller shares and refills the same object. Listeners sit in two separate
 * lists: typed events matched by event type and source, and system events delivered to every
 * listener. During BroadcastSystemEvent a nesting counter makes removals mark entries instead of
 * deleting them, and the marked entries are deleted once the outermost broadcast ends.
 */
using System;
using System.Collections;
using System.Linq;
using ValnoRo.APServices.Interfaces;

namespace ValnoRo.APServices.Classes
{
    /// <summary>
    /// Name/value pair kept in APParameters' list. Value is changed in place when the same name is
    /// set again, so the pair keeps its position.
    /// </summary>
    class ApParameter
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public ApParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    public class APParameters : IAPParameters
    {
        /// <summary>
        /// Holds ApParameter items only, which are cast back on read. A name's position is fixed by
        /// its first SetValue and kept by later updates, and that position is what ParameterName's
        /// index refers to.
        /// </summary>
        private readonly ArrayList _parameter;

        public APParameters()
        {
            _parameter = new ArrayList();
        }

        public void Clear()
        {
            _parameter.Clear();
        }

        /// <summary>
        /// Finds the name with ordinal, case-sensitive string equality and either updates the value
        /// or appends a new pair. Example: SetValue("A",1), SetValue("B",2), SetValue("A",3) leaves
        /// two entries, A=3 at index 0 and B=2 at index 1. A null value is stored like any other.
        /// </summary>
        public void SetValue(string name, object value)
        {
            ApParameter par = null;

            foreach (ApParameter p in _parameter)
            {
                if (p.Name == name)
                {
                    par = p;
                    break;
                }
            }

            if (par == null)
            {
                par = new ApParameter(name, value);
                _parameter.Add(par);
            }
            else
            {
                par.Value = value;
            }
        }

        /// <summary>
        /// Returns the value of the first entry with that name, or null when the name is absent. A
        /// missing name and a stored null therefore look the same to callers. The search is linear
        /// in the number of entries.
        /// </summary>
        public object GetValue(string name)
        {
            object value = null;
            foreach (ApParameter p in _parameter)
            {
                if (p.Name == name)
                {
                    value = p.Value;
                    break;
                }
            }
            return value;
        }

        public object GetValueAt(int index)
        {
            return null;
        }

        public int GetCount()
        {
            return _parameter.Count;
        }

        /// <summary>
        /// Returns the name at a position in insertion order. A negative or too-large index gives
        /// an empty string rather than an exception.
        /// </summary>
        public string ParameterName(int index)
        {
            string value = "";
            if (index >= 0 && index < _parameter.Count)
            {
                value = ((ApParameter) _parameter[index]).Name;
            }
            return value;
        }
    }

    /// <summary>
    /// Event hub with one list for typed events, filtered by type and source, and one list for
    /// system events that every listener receives. A listener's boolean return value controls
    /// whether delivery continues to later listeners.
    /// </summary>
    class ServiceManager : IAPEventManager
    {
        /// <summary>
        /// Typed listener registration. All three values are fixed at creation, and
        /// RemoveEventListener needs all three to match, with the listener compared by reference.
        /// </summary>
        class SingleEventCallback
        {
            public readonly Types.APEventType EType;
            public readonly Types.APEventSource EventSource;
            public readonly IAPEvent ThisEvent;

            public SingleEventCallback(Types.APEventType eType, Types.APEventSource eventSource, IAPEvent eventFunction)
            {
                EType = eType;
                EventSource = eventSource;
                ThisEvent = eventFunction;
            }
        }

        class SingleSystemEventCallback
        {
            /// <summary>
            /// Not readonly, because RemoveSystemEventListener sets it to null to mark the entry
            /// for removal while a broadcast is walking the list.
            /// </summary>
            public IAPSystemEvent ThisEvent;

            public SingleSystemEventCallback(IAPSystemEvent eventFunction)
            {
                ThisEvent = eventFunction;
            }
        }

        readonly System.Collections.Generic.List<SingleEventCallback> _eventCallbacks;
        readonly System.Collections.Generic.List<SingleSystemEventCallback> _systemEventCallbacks;

        readonly APParameters _inputParameters;
        /// <summary>
        /// Number of BroadcastSystemEvent calls currently on the stack. While it is above zero,
        /// removals only mark entries. A listener that starts another system broadcast raises it to
        /// 2.
        /// </summary>
        int _processingEventNestingLevel;

        public ServiceManager()
        {
            _processingEventNestingLevel = 0;
            _eventCallbacks = new System.Collections.Generic.List<SingleEventCallback>();
            _systemEventCallbacks = new System.Collections.Generic.List<SingleSystemEventCallback>();
            _inputParameters = new APParameters();
        }

        /// <summary>
        /// Appends without checking for duplicates. Registering the same triple twice makes the
        /// listener run twice per matching event, and it then needs two removals.
        /// </summary>
        public void AddEventListener(Types.APEventType eType, Types.APEventSource eventSource, IAPEvent callFunction)
        {
            SingleEventCallback seCallback =
                new SingleEventCallback(eType, eventSource, callFunction);

            _eventCallbacks.Add(seCallback);
        }

        /// <summary>
        /// Removes only the first entry whose type, source and listener reference all match. An
        /// unmatched call does nothing.
        /// </summary>
        public void RemoveEventListener(Types.APEventType eType, Types.APEventSource eventSource, IAPEvent callFunction)
        {
            foreach (SingleEventCallback callBackFunction in _eventCallbacks)
            {
                if (callBackFunction.EType == eType && callBackFunction.EventSource == eventSource &&
                    callBackFunction.ThisEvent == callFunction)
                {
                    _eventCallbacks.Remove(callBackFunction);
                    // Returning right after Remove is required, because continuing the foreach
                    // over the changed List would throw InvalidOperationException.
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the single store created in the constructor. Every caller gets the same object,
        /// so values set by one caller remain until someone clears or overwrites them.
        /// </summary>
        public IAPParameters GetParameters()
        {
            return _inputParameters;
        }

        /// <summary>
        /// Calls matching listeners in registration order. A listener that returns false stops
        /// delivery to all later ones. A listener that throws is logged, and the loop moves on to
        /// the next.
        /// </summary>
        public void BroadcastEvent(Types.APEventType eType, Types.APEventSource eventSource, IAPParameters inputParameters)
        {
            foreach (SingleEventCallback callBackFunction in _eventCallbacks)
            {
                if (callBackFunction.EType == eType && callBackFunction.EventSource == eventSource)
                {
                    try
                    {
                        if (!callBackFunction.ThisEvent.OnEvent(eType, eventSource, inputParameters))
                        {
                            return;
                        }
                    }
                    catch (Exception exc)
                    {
                        GardatraMain.Logger.Error("ValnoRo.ServiceManager.BroadcastEvent: " + exc.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Duplicates are allowed here too. System listeners are not filtered and receive every
        /// system event type.
        /// </summary>
        public void AddSystemEventListener(IAPSystemEvent callFunction)
        {
            SingleSystemEventCallback seCallback = new SingleSystemEventCallback(callFunction);
            _systemEventCallbacks.Add(seCallback);
        }

        /// <summary>
        /// Finds the first entry with the same listener reference. While a broadcast is running it
        /// only nulls that entry, because removing it would shift indexes and make the running loop
        /// skip the next listener. Outside a broadcast the entry is removed at once.
        /// </summary>
        public void RemoveSystemEventListener(IAPSystemEvent callFunction)
        {
            for (int i = 0; i < _systemEventCallbacks.Count; i++)
            {
                SingleSystemEventCallback callBackFunction = _systemEventCallbacks[i];

                if (callBackFunction.ThisEvent == callFunction)
                {
                    if (_processingEventNestingLevel > 0)
                    {
                        callBackFunction.ThisEvent = null;
                    }
                    else
                    {
                        _systemEventCallbacks.Remove(callBackFunction);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Raises the nesting counter, then walks the list by index and re-reads Count on each
        /// step. Listeners appended during dispatch are therefore also called in this pass, and
        /// nulled entries are skipped. A false return ends the pass, and exceptions from a listener
        /// are swallowed. Example: with A, B and C registered, if A removes B, then B is nulled,
        /// index 1 is skipped, C still runs, and B is deleted after the loop.
        /// </summary>
        public void BroadcastSystemEvent(Types.APSystemEventType eType, IAPParameters inputParameters)
        {
            _processingEventNestingLevel++;

            for (int i = 0; i < _systemEventCallbacks.Count; i++)
            {
                SingleSystemEventCallback callBackFunction = _systemEventCallbacks[i];

                try
                {
                    if (callBackFunction.ThisEvent != null)
                    {
                        if (!callBackFunction.ThisEvent.OnSystemEvent(eType, inputParameters))
                        {
                            break;
                        }
                    }
                }
                catch(Exception)
                {
                    //ignored;
                }
            }
            _processingEventNestingLevel--;

            // remove event listeners that were set to null while events were processed
            SingleSystemEventCallback oneEvent;
            // Entries nulled during dispatch, also those of nested broadcasts, are cleaned up here
            // once the outermost broadcast has finished.
            if (_processingEventNestingLevel == 0)
            do
            {
                // Each pass rescans from the start and removes the first marked entry. The loop
                // ends when FirstOrDefault finds none left.
                oneEvent = _systemEventCallbacks.FirstOrDefault(callback => callback.ThisEvent == null);
                if (oneEvent != null)
                {
                    _systemEventCallbacks.Remove(oneEvent);
                }
            } while (oneEvent != null);
        }
    }
}
