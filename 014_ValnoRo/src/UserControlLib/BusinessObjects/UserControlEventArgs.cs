/*
 * Event argument types for user controls. Several derive from CancelEventArgs, so a handler can
 * stop the action by setting Cancel, while the rest only carry data. Values set in a constructor
 * cannot be changed except where the property has a public setter.
 */
namespace ValnoRo.UserControlLib.BusinessObjects
{
  public class ContextMenuActionEventArgs : System.ComponentModel.CancelEventArgs
  {
    private readonly ContextMenuAction _Action;
    private readonly Interfaces.IUserControlBase _Control;

    /// <summary>
    /// Both values are stored as given and cannot be changed by handlers; only Cancel can.
    /// </summary>
    public ContextMenuActionEventArgs(ContextMenuAction action,
                                      Interfaces.IUserControlBase control)
    {
      _Action = action;
      _Control = control;
    }

    public Interfaces.IUserControlBase Control
    {
      get { return _Control; }
    }

	public ContextMenuAction Action
	{
      	get { return _Action; }
	}
  }

  /// <summary>
  /// Carries only the field, with Cancel open to handlers. LayoutControlAddedEventArgs, by
  /// contrast, carries the field together with a control and cannot be cancelled.
  /// </summary>
  public class LayoutControlAddingEventArgs : System.ComponentModel.CancelEventArgs
  {
    private readonly ValnoRo.Database.Schema.FieldInfo _field;

    public LayoutControlAddingEventArgs(ValnoRo.Database.Schema.FieldInfo field)
    {
      _field = field;
    }

    public ValnoRo.Database.Schema.FieldInfo Field
    {
      get { return _field; }
    }
  }

  public class LayoutControlAddedEventArgs : System.EventArgs
  {
    private readonly ValnoRo.Database.Schema.FieldInfo _field;
    private readonly ValnoRo.UserControlLib.Interfaces.IUserControlBase _control;
    public LayoutControlAddedEventArgs(ValnoRo.Database.Schema.FieldInfo field
      , ValnoRo.UserControlLib.Interfaces.IUserControlBase control)
    {
      _field = field;
      _control = control;
    }

    public ValnoRo.Database.Schema.FieldInfo Field
    {
      get { return _field; }
    }

    public ValnoRo.UserControlLib.Interfaces.IUserControlBase Control
    {
      get { return _control; }
    }
  }

  public class NeedVisibilityCheckEventArgs : System.EventArgs
  {
    public NeedVisibilityCheckEventArgs(string tableName, string fieldName)
    {
      this.TableName = tableName;
      this.FieldName = fieldName;
    }
    /// <summary>
    /// Sets FieldName to an empty string rather than null. XpoDataMember is set by neither
    /// constructor and stays null until assigned.
    /// </summary>
    public NeedVisibilityCheckEventArgs(string tableName): this(tableName,string.Empty)
    {
      
    } 
    public string TableName { get; set; }
    public string FieldName { get; set; }
    public string XpoDataMember { get; set; }
  }
  public class NeedRefreshFieldContainerArgs : System.EventArgs
  {
    public NeedRefreshFieldContainerArgs(System.DateTime lastChange)
    {
      this.LastChange = lastChange;
    }
    public System.DateTime LastChange { get; set; }
  }
  public class TableControlAddingRecord : System.ComponentModel.CancelEventArgs
  {
    private object _RecordId;
    /// <summary>
    /// The id comes in as an int but is stored as object with a public setter, so a handler may
    /// replace it with a value of any type.
    /// </summary>
    public TableControlAddingRecord(int recordId)
    {
      this._RecordId = recordId;
    }

    public object RecordId
    {
      get { return _RecordId; }
      set { _RecordId = value; }
    }
  }

  public class InitializedControlEventArgs : System.EventArgs
  {
    public InitializedControlEventArgs(Interfaces.IUserControlBase control)
    {
      Control = control;
    }
    public Interfaces.IUserControlBase Control { get; private set; }
  }

  /// <summary>Provides data for ValidateRequest event and allows to interrupt request processing</summary>
  public class ValidateRequestEventArgs : System.ComponentModel.CancelEventArgs
  {
    /// <summary>
    /// Cancel starts as the given value; ValidationFields and ValidationResult stay null until
    /// someone sets them.
    /// </summary>
    public ValidateRequestEventArgs(bool cancel = false) : base(cancel){ }
    public System.Collections.Generic.List<string> ValidationFields { get; set; }
    public ValidationResult ValidationResult { get; set; }
  }
}
