/*
 * Event arguments holding one FieldInfo, which the constructor sets; the public setter lets a
 * receiver replace it later.
 */
using System;
using ValnoRo.Database.Schema;

namespace ValnoRo.DocumentManagement.Events
{
  public class EventDeleteDocumentEventArgs : EventArgs
  {
    #region Private Fields
    private FieldInfo _fieldInfo;
    #endregion

    #region Public Constructors
    public EventDeleteDocumentEventArgs(FieldInfo fieldInfo)
    {
      FieldInfo = fieldInfo;
    }
    #endregion

    #region Public Properties
    public FieldInfo FieldInfo
    {
      get { return _fieldInfo; }
      set { _fieldInfo = value; }
    }
    #endregion
  }
}
