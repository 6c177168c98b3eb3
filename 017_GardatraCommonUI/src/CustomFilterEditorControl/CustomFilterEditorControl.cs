/*
 * Extends the DevExpress filter editor with a keyword filter column, task-specific lookup columns
 * and keyword functions for the text view. Init builds the column set from an XPO collection,
 * resolves table metadata through the application container, finds the tab control and, for tables
 * the keyword manager lists, adds the unbound keyword column and its event handlers. Handlers for
 * filter changes, popup menus, value editors and item clicks keep keyword clauses on their custom
 * operations and editors, and the tab-change handler switches the keyword editor's members between
 * text and visual views. A nested tree model supplies custom clause nodes, criteria conversion and
 * menu captions. _tableInfo, _selectKeywordRepositoryItem and _keywordNodeText are shared state,
 * written by Init, GetRepositoryItem and filter events and read by later handlers, so Init must
 * run before the others can act.
 */
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.Utilities;
using Gardatra.CommonUI.GardatraTasks;
using Gardatra.CommonUI.CustomFilterEditorControl.Classes;
using Gardatra.CommonUI.Keywords;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraFilterEditor;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Gardatra.CommonUI.CustomFilterEditorControl
{
  public class CustomFilterEditorControl : FilterEditorControl
  {
    private const string KEYWORDSFILTER_DIPLAYNAME = "Stichwort";
    /// <summary>
    /// Property name of the unbound keyword column; clauses are recognised as keyword clauses by
    /// comparing their first operand's property name with this value.
    /// </summary>
    private const string KEYWORDSFILTER_LOGICALNAME = "KEYWORDLINK";

    /// <summary>
    /// Logical table name for which the task-specific columns are built and
    /// ResolveGardatraTaskCriteria rewrites criteria.
    /// </summary>
    private const string COBRATASK_LOGICALNAME = "COBRATASK";
    private const string PRIORITY_FIELD_NAME = "PRIORITY";
    private const string STATUS_FIELD_NAME = "STATUS";
    private const string USERLINKS_FIELD_NAME = "UserLinks";
    private const string CONCLUDED_DATE_FIELD_NAME = "ConcludedDate";

    private const string FieldID = "KeywordId";
    private const string FieldKeywordName = "KeywordName";

    /// <summary>
    /// Function names searched for in the text filter string: they trigger the warning on tab
    /// change and select the tooltip caption in GetFilterDisplayText.
    /// </summary>
    private const string KeywordAssignedDirectlyLiteral = "KeywordAssignedDirectly";
    private const string KeywordAssignedIndirectlyLiteral = "KeywordAssignedIndirectly";
    private const string KeywordAssignedDirectlyAndIndirectlyLiteral = "KeywordAssignedDirectlyAndIndirectly";

    /// <summary>
    /// IntelliSense insertion texts; each ends after "([ID]," so the user types the keyword ID and
    /// the closing parenthesis.
    /// </summary>
    private const string KeywordAssignedDirectlyMethod = "KeywordAssignedDirectly([ID],";
    private const string KeywordAssignedIndirectlyMethod = "KeywordAssignedIndirectly([ID],";
    private const string KeywordAssignedDirectlyAndIndirectlyMethod = "KeywordAssignedDirectlyAndIndirectly([ID],";

    /// <summary>
    /// Custom operations stored as ClauseType by casting CustomClauseType values;
    /// FilterClauseOperatorInverseNinCustomFormat maps to KeywordIsNotDirect and
    /// FilterClauseOperatorNotInCustomFormat to KeywordIsDirectOrNotDirect.
    /// </summary>
    private const ClauseType FilterClauseOperatorInCustomFormat = (ClauseType)CustomClauseType.KeywordIsDirect;
    private const ClauseType FilterClauseOperatorInverseNinCustomFormat = (ClauseType)CustomClauseType.KeywordIsNotDirect;
    private const ClauseType FilterClauseOperatorNotInCustomFormat = (ClauseType)CustomClauseType.KeywordIsDirectOrNotDirect;

    /// <summary>
    /// Flag, ob während der Erstellung des Filter-Expressions das Attribut <see cref="FilterString"/> verwendet werden kann.
    /// </summary>    
    public bool UseForTableFilterCreation { get; set; } = true;

    /// <summary>
    /// First page of the editor's tab control, found in Init and toggled by SetVisualPageEnabled;
    /// stays null when the expected tab layout is not present.
    /// </summary>
    private XtraTabPage _visualTabPage;
    private XtraTabControl _tabControl;
    /// <summary>
    /// Keyword-only mode from Init; it empties the field IntelliSense and makes the tab handler add
    /// or remove a key-field column.
    /// </summary>
    private bool _showOnlyKeywords;
    private TableInfo _tableInfo;
    /// <summary>
    /// Key field name of _tableInfo, used as caption and field name of the column added in
    /// keyword-only mode.
    /// </summary>
    private string _keyFiledName;
    /// <summary>
    /// Editor text captured when a keyword clause's operand changes; GetFilterDisplayText shows it
    /// instead of looking the keyword up.
    /// </summary>
    private string _keywordNodeText = "";
    /// <summary>
    /// Most recent editor created by GetRepositoryItem; FilterControlOnBeforeShowValueEditor takes
    /// its initial keyword list from here.
    /// </summary>
    private SelectKeywordRepositoryItem _selectKeywordRepositoryItem;
    private IContainer components;

    public CustomFilterEditorControl()
    {
      InitializeComponent();     
    }

    /// <summary>
    /// The default tooltip controller is application-wide, so the handler is removed when the
    /// handle goes away; otherwise the static event would keep calling into, and referencing, this
    /// control.
    /// </summary>
    protected override void OnHandleDestroyed(EventArgs e)
    {
      ToolTipController.DefaultController.GetActiveObjectInfo -= OnToolTipControllerGetActiveObjectInfo;
      base.OnHandleDestroyed(e);
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      ToolTipController.DefaultController.GetActiveObjectInfo += OnToolTipControllerGetActiveObjectInfo;
      base.OnHandleCreated(e);      
    }   
    
    /// <summary>
    /// Hides the base property, so only callers holding this type get the resolved criteria;
    /// callers using a base reference get the raw criteria. The setter stores the value unchanged.
    /// </summary>
    public new CriteriaOperator FilterCriteria
    {
      get
      {
        CriteriaOperator criteria = ResolveKeywordCriteria(base.FilterCriteria);
        criteria = ResolveGardatraTaskCriteria(criteria);
        return criteria;
      }
      set
      {
        base.FilterCriteria = value;
      }
    }

    private CriteriaOperator ResolveKeywordCriteria(CriteriaOperator criteria)
    {
      return criteria;
    }
    /// <summary>
    /// Rewrites criteria only when the loaded table is the task table; for any other table, or
    /// before Init resolved a table, the criteria are returned as they are.
    /// </summary>
    private CriteriaOperator ResolveGardatraTaskCriteria(CriteriaOperator criteria)
    {
      if (_tableInfo != null && _tableInfo.LogicalName == COBRATASK_LOGICALNAME)
      {
        return GardatraFilterConverter.ResolveGardatraTaskCriteria(criteria);
      }
      return criteria;
    }
    /// <summary>
    /// Builds the column set in one of three ways (keyword-only, rebuilt parent columns, or plain
    /// data source columns), resets the filter text, installs the date editor and then, if enabled,
    /// wires keyword support. Keyword support needs _tableInfo, which is only resolved when the
    /// data source is an XPCollection and keyword filtering or keyword-only mode is requested.
    /// </summary>
    public virtual void Init(object datasource, FilterControlAllowAggregateEditing allowAggregateEditing = FilterControlAllowAggregateEditing.No, bool allowParentColumnFilter = false, bool isKeywordFilterEnabled = true, bool showOnlyKeywordsColumn = false)
    {      
      _showOnlyKeywords = showOnlyKeywordsColumn;
      _tableInfo = null;

      // _tableInfo is resolved only here, so the task columns and the keyword column below also
      // depend on one of these two flags being set.
      if (showOnlyKeywordsColumn || isKeywordFilterEnabled)
      {
        XPCollection tableData = datasource as XPCollection;
        if (tableData != null)
        {
          string tableName = tableData.ObjectClassInfo.Table.Name;
          IDatabaseSchema databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
          _tableInfo = databaseSchema.GetTableByLogicalName(tableName);
          _keyFiledName = _tableInfo.GetKeyFieldname();
        }
      }

      if (showOnlyKeywordsColumn)
      {
        // A collection with a null source yields no data columns; the keyword column is added
        // later by InitKeywordColumn or the tab handler.
        DataColumnInfoFilterColumnCollection columns = new DataColumnInfoFilterColumnCollection(null, Model);
        SetFilterColumnsCollection(columns);
      }
      else if (allowParentColumnFilter && datasource is XPCollection)
      {
       
        //Set data source for retrieving columns
        SourceControl = datasource;
        if (_tableInfo != null)
        {
          if (_tableInfo.LogicalName.Equals(COBRATASK_LOGICALNAME))
          {
            // The original status, priority and user columns are captured before the collection is
            // replaced, because CreateFilterColumns drops status and priority and the replacements
            // reuse their captions.
            FilterColumn gardatraTaskPriorityColumn = FilterColumns.GetFilterColumnByFieldName(PRIORITY_FIELD_NAME, FilterColumns);
            FilterColumn gardatraTaskStatusColumn = FilterColumns.GetFilterColumnByFieldName(STATUS_FIELD_NAME, FilterColumns);
            FilterColumn usersColumn = FilterColumns.GetFilterColumnByFieldName(USERLINKS_FIELD_NAME, FilterColumns);

            DataColumnInfoFilterColumnCollection columns = new DataColumnInfoFilterColumnCollection(CreateFilterColumns(FilterColumns));
            SetFilterColumnsCollection(columns);

            CreateGardatraTaskPriorityColumn(gardatraTaskPriorityColumn);
            CreateGardatraTaskStatusColumn(gardatraTaskStatusColumn);

            // The user column is added twice, once for assigned users and once for observers, with
            // different field paths and captions.
            CreateGardatraTaskAssignedUserColumn(usersColumn, true);
            CreateGardatraTaskAssignedUserColumn(usersColumn, false);            
          }
        }       

        //Sort FilterColumns               
        FilterColumns.Sort();       
      }
      else
      {
        DataColumnInfoFilterColumnCollection columns = new DataColumnInfoFilterColumnCollection(datasource, Model);
        SetFilterColumnsCollection(columns);
      }

      // Resets any filter text left over from a previous Init, since the column set has just
      // changed.
      FilterString = string.Empty;
      FilterControl filterControl = FilterViewInfo.OwnerControl;
      filterControl.AllowAggregateEditing = allowAggregateEditing;
      filterControl.ShowOperandTypeIcon = true;

      InjectDateTimeFormat();

      if (isKeywordFilterEnabled)
      {
        // The editor is expected to hold exactly one tab control with two pages; only then are the
        // tab handler attached and the first page kept. With any other layout, tab handling and
        // SetVisualPageEnabled do nothing.
        if (Controls.Count == 1
            && Controls[0] is XtraTabControl
            && (Controls[0] as XtraTabControl).Controls.Count == 2
            && (Controls[0] as XtraTabControl).Controls[0] is XtraTabPage)
        {
          _tabControl = Controls[0] as XtraTabControl;
          if (_tabControl != null)
          {
            _tabControl.SelectedPageChanging += OnTabControl_SelectedPageChanging;
            _visualTabPage = (_tabControl.Controls[0] as XtraTabPage);
          }
        }

        // The keyword column is added only for tables that appear in the keyword manager's table
        // list, matched by ID.
        if (_tableInfo != null
            && GardatraMain.Container.ResolveType<IKeywordManager>().GetTables().Any(x => x.ID == _tableInfo.ID))
        {
          InitKeywordColumn(_tableInfo);
        }
      }
    }

    /// <summary>
    /// Replaces the value editor for every DateTime operand with one shared date editor that
    /// displays and edits with the "G" (general date and long time) pattern and shows time editing.
    /// Clearing the value sets it to today's date rather than leaving it null.
    /// </summary>
    private void InjectDateTimeFormat()
    {
      RepositoryItemDateEdit ri = new RepositoryItemDateEdit();
      ri.MaskSettings.Configure<DevExpress.Data.Mask.Internal.MaskSettings<MaskType>.DateTime>(settings => settings.MaskExpression = "G");
      ri.UseMaskAsDisplayFormat = true;
      ((RepositoryItem)ri).EditValueChanging += (o, e2) =>
      {
        if (e2.NewValue == null)
        {
          e2.NewValue = DateTime.Today;
        }
      };

      ri.VistaEditTime = DefaultBoolean.True;

      FilterControl.CustomValueEditor += (sender, e) =>
      {
        if(e.PropertyType == typeof(DateTime))
        {
          e.RepositoryItem = ri;
        }
      };
    }

    /// <summary>
    /// Keeps only leaf DataColumnInfoFilterColumn entries (no children) and drops STATUS, PRIORITY,
    /// any field whose name contains ConcludedDate, and columns whose caption equals their full
    /// name. The returned DataColumnInfo items form the new base collection before the lookup
    /// replacements are added.
    /// </summary>
    private DataColumnInfo[] CreateFilterColumns(FilterColumnCollection filterColumns)
    {
      List<DataColumnInfo> filterColumnsToSet = new List<DataColumnInfo>();
      foreach (FilterColumn column in filterColumns)
      {
        DataColumnInfoFilterColumn dataColumnInfoContolFilterColumn = column as DataColumnInfoFilterColumn;

        if (dataColumnInfoContolFilterColumn != null
            && dataColumnInfoContolFilterColumn.Children.Count == 0
            && !dataColumnInfoContolFilterColumn.FieldName.Equals(STATUS_FIELD_NAME)
            && !dataColumnInfoContolFilterColumn.FieldName.Equals(PRIORITY_FIELD_NAME)
            && !dataColumnInfoContolFilterColumn.FieldName.Contains(CONCLUDED_DATE_FIELD_NAME)
            && dataColumnInfoContolFilterColumn.ColumnCaption != dataColumnInfoContolFilterColumn.FullName)
        {
          filterColumnsToSet.Add(dataColumnInfoContolFilterColumn.Column);
        }
      }

      return filterColumnsToSet.ToArray();
    }

    /// <summary>
    /// Sets the <see cref="UnboundFilterColumn.ColumnEditor"/> of the Keyword <see cref="UnboundFilterColumn"/> 
    /// according to the <see cref="filterControl.ActiveView"/>.
    /// In case of the <see cref="FilterEditorActiveView.Text"/> the ValueMember and the DisplayMember properties of the <see cref="FilterColumn.ColumnEditor"/> are set to the column name, 
    /// else ValueMember is set to null and DisplayMember is set to the column name.
    /// </summary>
    private void OnTabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs tabPageChangingEventArgs)
    {
      // When the active view is Text and the filter string mentions the keyword column or any
      // keyword function, the user must confirm; answering No cancels the page change, and Yes
      // clears UseForTableFilterCreation (it is not set back to true anywhere in this class).
      if (base.ActiveView == FilterEditorActiveView.Text
          && (base.FilterString.Contains(KEYWORDSFILTER_LOGICALNAME)
          || base.FilterString.Contains(KeywordAssignedDirectlyLiteral)
          || base.FilterString.Contains(KeywordAssignedIndirectlyLiteral)
          || base.FilterString.Contains(KeywordAssignedDirectlyAndIndirectlyLiteral)))
      {
        if (XtraMessageBox.Show(this, Properties.Resources.FilterContainsKeawordsWarning, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
        {
          tabPageChangingEventArgs.Cancel = true;
          return;
        }
        else
        {
          UseForTableFilterCreation = false;
        }
      }

      // Keywords-Filtercolumn holen
      FilterColumn kwColumn = FilterColumns["ID"];
      // Three cases for the column named "ID": it already has a keyword editor, whose members are
      // switched; it exists without one, in which case the Text view gets a fresh keyword editor
      // and other views have the editor removed; or it is absent and nothing happens.
      SelectKeywordRepositoryItem selectKeywordRepositoryItem = kwColumn?.ColumnEditor as SelectKeywordRepositoryItem;
      if(selectKeywordRepositoryItem != null)
      {
        if (base.ActiveView == FilterEditorActiveView.Text)
        {
          selectKeywordRepositoryItem.ValueMember = FieldID;
          selectKeywordRepositoryItem.DisplayMember = FieldID;
        }
        else
        {
          selectKeywordRepositoryItem.ValueMember = null;
          selectKeywordRepositoryItem.DisplayMember = FieldKeywordName;
        }
      }
      else if(kwColumn != null)
      {
        if(base.ActiveView == FilterEditorActiveView.Text && _tableInfo != null)
        {
          // GetRepositoryItem also replaces _selectKeywordRepositoryItem, so later value editors
          // use this new instance's keyword list.
          SelectKeywordRepositoryItem repository = GetRepositoryItem(_tableInfo);
          repository.ValueMember = FieldID;
          repository.DisplayMember = FieldID;
          kwColumn.SetColumnEditor(repository);
        }
        else
        {
          kwColumn.SetColumnEditor(null);
        }
      }
           
      // In keyword-only mode the Text view gets an int column named after the table's key field
      // with the keyword editor; other views remove the column at index 1, which assumes that
      // column was appended after exactly one other column.
      if (_showOnlyKeywords)
      {
        if (base.ActiveView == FilterEditorActiveView.Text)
        {
          SelectKeywordRepositoryItem repository = GetRepositoryItem(_tableInfo);
          repository.ValueMember = FieldID;
          repository.DisplayMember = FieldID;

          UnboundFilterColumn keywordColumn = new UnboundFilterColumn(_keyFiledName, _keyFiledName, typeof(int), repository, FilterColumnClauseClass.Generic);
          keywordColumn.SetColumnEditor(repository);
          base.FilterColumns.Add(keywordColumn);
        }
        else
        {
          if (FilterColumns.Count > 1)
          {
            FilterColumns.RemoveAt(1);
          }
        }
      }
    }

    /// <summary>
    /// So overriden that the base Intellisense is displayed except for the KEYWORD_COLUMN_CAPTION 
    /// and new Intellisense for functions ("KeywordAssignedDirectly" and "KeywordAssignedIndirectly") for keywordfilter are added.
    /// </summary>
    /// <param name="type">The Type of the Intellisense suggersion.</param>
    protected override Dictionary<string, string> FillIntelliSenseItems(TokenType type)
    {
      // For field-name suggestions the keyword column's own caption is removed and the three
      // keyword functions are added instead; in keyword-only mode only these three entries are
      // offered. Other token types get the base suggestions unchanged.
      if (type == TokenType.FieldNames)
      {
        Dictionary<string, string> intelliSenseDictionary = _showOnlyKeywords? new Dictionary<string, string>() : base.FillIntelliSenseItems(type);

        if (intelliSenseDictionary.ContainsKey(Properties.Resources.KEYWORD_COLUMN_CAPTION))
        {
          intelliSenseDictionary.Remove(Properties.Resources.KEYWORD_COLUMN_CAPTION);
        }

        intelliSenseDictionary.Add(Properties.Resources.KEYWORD_FUNCTION_DIRECT, KeywordAssignedDirectlyMethod);
        intelliSenseDictionary.Add(Properties.Resources.KEYWORD_FUNCTION_INDIRECT, KeywordAssignedIndirectlyMethod);
        intelliSenseDictionary.Add(Properties.Resources.KEYWORD_FUNCTION_DIRECTORINDIRECT, KeywordAssignedDirectlyAndIndirectlyMethod);
        return intelliSenseDictionary;
      }
      else
      {
        return base.FillIntelliSenseItems(type);
      }
    }

    /// <summary>
    /// Subscribes the keyword handlers on the inner filter control and appends the keyword column;
    /// each call subscribes the handlers again and adds another column.
    /// </summary>
    public void InitKeywordColumn(TableInfo tableInfo)
    {
      _tableInfo = tableInfo;
      base.FilterControl.PopupMenuShowing += OnPopupMenuShowing;      
      base.FilterControl.FilterChanged += OnFilterChanged;
      base.FilterControl.BeforeShowValueEditor += FilterControlOnBeforeShowValueEditor;
      base.FilterControl.ItemClick += FilterControlOnItemClicked;
      CreateKeywordColumn(tableInfo);
    }

    /// <summary>
    /// Reacts to clicks on the field-action element of a keyword clause: it shows an information
    /// message and, if the second operand is a property, replaces it with a null value so the
    /// clause compares the keyword with a value rather than another field.
    /// </summary>
    private void FilterControlOnItemClicked(object sender, DevExpress.Utils.Frames.LabelInfoItemClickEventArgs e)
    {
      NodeEditableElement ne = e.InfoText.Tag as NodeEditableElement;

      if (ne != null && ne.ElementType == ElementType.FieldAction)
      {
        ClauseNode cn = ne.Node as ClauseNode;

        if (cn != null && cn.FirstOperand.PropertyName.Equals(KEYWORDSFILTER_LOGICALNAME))
        {
          XtraMessageBox.Show(Properties.Resources.CustomFilterEditorControl_CompareKeywordOperandMessage, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

          if (cn.AdditionalOperands.Count > 0
             && cn.AdditionalOperands[0] is OperandProperty)
          {
            cn.AdditionalOperands[0] = new OperandValue(null);
          }
        }
      }
    }

    /// <summary>
    /// Before the value editor of a custom clause opens, its search lookup source is rebuilt from a
    /// new list holding the initial keywords, refiltered for the operation. The inverse flag is
    /// true only for KeywordIsNotDirect, so each opening starts from the full keyword set rather
    /// than from the previously filtered source.
    /// </summary>
    private void FilterControlOnBeforeShowValueEditor(object sender, ShowValueEditorEventArgs showValueEditorEventArgs)
    {
      CustomClauseNode customNode = showValueEditorEventArgs.CurrentNode as CustomClauseNode;

      if (customNode != null)
      {
        bool inverseOperation = showValueEditorEventArgs.Operation == FilterClauseOperatorInverseNinCustomFormat; // Nicht im Enum enthalten
                                
        if (_selectKeywordRepositoryItem != null && showValueEditorEventArgs.Editor.Properties is RepositoryItemSearchLookUpEdit)
        {
          RepositoryItemSearchLookUpEdit repository = showValueEditorEventArgs.Editor.Properties as RepositoryItemSearchLookUpEdit;
          if (repository?.DataSource is List<KeywordsSelectionHelper>)
          {
            List<KeywordsSelectionHelper> keywordsHelper = new List<KeywordsSelectionHelper>();
            keywordsHelper.AddRange(_selectKeywordRepositoryItem.InitialKeywordsList);
            List<KeywordsSelectionHelper> helperList = _selectKeywordRepositoryItem.RefilterKeywords(inverseOperation, keywordsHelper);
            repository.DataSource = helperList;
          }
        }
      }
    }

    /// <summary>
    /// The keyword column is typed int and shows the display name "Stichwort"; clause operations
    /// for it come from the custom menu in OnPopupMenuShowing.
    /// </summary>
    private void CreateKeywordColumn(TableInfo tableInfo)
    {
      SelectKeywordRepositoryItem repository = GetRepositoryItem(tableInfo);
      UnboundFilterColumn keywordColumn = new UnboundFilterColumn(KEYWORDSFILTER_DIPLAYNAME, KEYWORDSFILTER_LOGICALNAME, typeof(int), repository, FilterColumnClauseClass.Generic);
      keywordColumn.SetColumnEditor(repository);
      base.FilterControl.FilterColumns.Add(keywordColumn);
    }

    /// <summary>
    /// Each call creates and initialises a new editor for the table's ID and stores it as the
    /// current one.
    /// </summary>
    public SelectKeywordRepositoryItem GetRepositoryItem(TableInfo tableInfo)
    {
      SelectKeywordRepositoryItem repository = new SelectKeywordRepositoryItem();
      repository.Init(tableInfo.ID, null, false);
      _selectKeywordRepositoryItem = repository;
      return repository;
    }

    /// <summary>
    /// When the task table has no status column nothing is added; otherwise an int lookup column
    /// with the original caption and a status editor takes its place.
    /// </summary>
    private void CreateGardatraTaskStatusColumn(FilterColumn column)
    {
      if(column == null)
      {
        return;
      }
      SelectGardatraTaskStatusRepositoryItem repository = new SelectGardatraTaskStatusRepositoryItem();
      repository.Init();
      UnboundFilterColumn gardatraTaskStatusColumn = new UnboundFilterColumn(column.ColumnCaption, STATUS_FIELD_NAME, typeof(int), repository, FilterColumnClauseClass.Lookup);
      gardatraTaskStatusColumn.SetColumnEditor(repository);
      base.FilterControl.FilterColumns.Add(gardatraTaskStatusColumn);
    }

    private void CreateGardatraTaskAssignedUserColumn(FilterColumn column, bool useForAssigned)
    {
      if (column == null)
      {
        return;
      }
      SelectGardatraTaskAssignedUserRepositoryItem repository = new SelectGardatraTaskAssignedUserRepositoryItem();
      repository.Init();
      //[UserLinks.UserShortName.Odserver]
      string fieldname = $"{USERLINKS_FIELD_NAME}.UserShortName.Odserver";
      if (useForAssigned)
      {
        //[UserLinks.UserShortName.Assigned]
        fieldname = $"{USERLINKS_FIELD_NAME}.UserShortName.Assigned";
      }
      string columnCaption = Properties.Resources.GardatraTaskObserverCaption;
      if (useForAssigned)
      {
        columnCaption = Properties.Resources.GardatraTaskAssignedCaption;
      }

      UnboundFilterColumn gardatraTaskOserverColumn = new UnboundFilterColumn(columnCaption, fieldname, typeof(string), repository, FilterColumnClauseClass.Lookup);
      gardatraTaskOserverColumn.SetColumnEditor(repository);
      base.FilterControl.FilterColumns.Add(gardatraTaskOserverColumn);
    }

    /// <summary>
    /// Same pattern as the status column: it is skipped if the original priority column is missing,
    /// and it reuses the original caption with an int lookup editor.
    /// </summary>
    private void CreateGardatraTaskPriorityColumn(FilterColumn column)
    {
      if (column == null)
      {
        return;
      }
      SelectGardatraTaskPriorityRepositoryItem repository = new SelectGardatraTaskPriorityRepositoryItem();
      repository.Init();
      UnboundFilterColumn gardatraTaskPriorityColumn = new UnboundFilterColumn(column.ColumnCaption, PRIORITY_FIELD_NAME, typeof(int), repository, FilterColumnClauseClass.Lookup);
      gardatraTaskPriorityColumn.SetColumnEditor(repository);
      base.FilterControl.FilterColumns.Add(gardatraTaskPriorityColumn);
    }

    /// <summary>
    /// Reads the resolved FilterCriteria of this class, converts its legacy string form to SQL
    /// syntax and returns an empty string when there are no criteria.
    /// </summary>
    public string SqlWhereStatement
    {
      get
      {
        if(FilterCriteria != null)
        {
          return FilterCriteriaToSQLConverter.GetSQLSyntax(FilterCriteria.LegacyToString(), false);
        }
        return "";
      }
    }

    /// <summary>
    /// The inner control gets a reference to this editor so that its model can pass it to the
    /// criteria processor.
    /// </summary>
    protected override FilterControl CreateTreeControl()
    {
      return new CustomInnerFilterControl() { CustomFilterEditorControl = this};
    }

    private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      // For keyword clauses the standard operation menu is replaced by the three keyword
      // operations. The operation each entry stands for is kept in its Tag; the click handler
      // itself only passes the Operation element type.
      if (e.MenuType == FilterControlMenuType.Clause && e.CurrentNode is CustomClauseNode)
      {
        if (((CustomClauseNode)e.CurrentNode).FirstOperand.PropertyName.Equals(KEYWORDSFILTER_LOGICALNAME))
        {
          e.Menu.Items.Clear();

          DXMenuItem keywordIsDirectMenuItem = new DXMenuItem(Properties.Resources.CustomFilterControl_KeywordIsDirect_MenuString, (s, ea) => 
          {
            e.CurrentNode.ChangeElement(ElementType.Operation);
          });
          keywordIsDirectMenuItem.Tag = CustomClauseType.KeywordIsDirect;
          e.Menu.Items.Add(keywordIsDirectMenuItem);

          DXMenuItem keywordIsnotDirectMenuItem = new DXMenuItem(Properties.Resources.CustomFilterControl_KeywordIsNotDirect_MenuString, (s, ea) =>
          {
            e.CurrentNode.ChangeElement(ElementType.Operation);
          });
          keywordIsnotDirectMenuItem.Tag = CustomClauseType.KeywordIsNotDirect;
          e.Menu.Items.Add(keywordIsnotDirectMenuItem);

          DXMenuItem keywordIsDirectOrNotDirectMenuItem = new DXMenuItem(Properties.Resources.CustomFilterControl_KeywordIsDirectOrNotDirect_MenuString, (s, ea) =>
          {
            e.CurrentNode.ChangeElement(ElementType.Operation);
          });
          keywordIsDirectOrNotDirectMenuItem.Tag = CustomClauseType.KeywordIsDirectOrNotDirect;
          e.Menu.Items.Add(keywordIsDirectOrNotDirectMenuItem);
        }
      }
    }

    /// <summary>
    /// Cut or copy of a keyword clause resets it to KeywordIsDirect and turns a property operand
    /// into a null value. A non-keyword clause that carries one of the custom operations has its
    /// value cleared and falls back to the first operation it offers. For a group, only the first
    /// keyword sub-clause is reset to KeywordIsDirect.
    /// </summary>
    private void OnFilterChanged(object sender, FilterChangedEventArgs e)
    {
      if (e.Action == FilterChangedAction.CutNode || e.Action == FilterChangedAction.CopyNode)
      {
        ClauseNode clauseNode = e.CurrentNode as ClauseNode;

        if (clauseNode != null && clauseNode.FirstOperand.PropertyName.Equals(KEYWORDSFILTER_LOGICALNAME))
        {
          if (clauseNode.AdditionalOperands.Count > 0 && clauseNode.AdditionalOperands[0] is OperandProperty)
          {
            clauseNode.AdditionalOperands[0] = new OperandValue(null);
          }
          clauseNode.Operation = FilterClauseOperatorInCustomFormat;
        }
        else if (clauseNode != null && (clauseNode.Operation == FilterClauseOperatorInCustomFormat || clauseNode.Operation == FilterClauseOperatorInverseNinCustomFormat || clauseNode.Operation == FilterClauseOperatorNotInCustomFormat))
        {
          if(clauseNode.AdditionalOperands.Count > 0)
          {
            var value = clauseNode.AdditionalOperands[0] as OperandValue;
            if(value != null)
            {
              value.Value = null;
            }
            
          }
          clauseNode.Operation = clauseNode.GetAvailableOperations().FirstOrDefault();
        }
        if ((e.CurrentNode is GroupNode) && ((GroupNode)e.CurrentNode).SubNodes.Any())
        {
          ClauseNode subNode = ((GroupNode)e.CurrentNode).SubNodes.FirstOrDefault(
            node => node is ClauseNode && ((ClauseNode)node).FirstOperand.PropertyName.Equals(KEYWORDSFILTER_LOGICALNAME)) as ClauseNode;
          if (subNode != null)
          {
            subNode.Operation = FilterClauseOperatorInCustomFormat;
          }
        }
      }
      else if (e.Action == FilterChangedAction.ChangeNodeOperandProperty || e.Action == FilterChangedAction.ChangeNodeOperator)
      {
        ClauseNode clauseNode = e.CurrentNode as ClauseNode;
        // A Like clause whose operand is a Contains function is turned into a plain Contains
        // clause; the function type is first changed to EndsWith before the operation is set to
        // Contains.
        if (clauseNode != null && clauseNode.Operation == ClauseType.Like && clauseNode.AdditionalOperands.Count > 0)
        {                  
          FunctionOperator functionOperator = clauseNode.AdditionalOperands[0] as FunctionOperator;
          if (functionOperator != null && functionOperator.OperatorType == FunctionOperatorType.Contains)
          {
            e.CurrentNode.ChangeElement(ElementType.FunctionType, FunctionOperatorType.EndsWith);
            e.CurrentNode.ChangeElement(ElementType.Operation, ClauseType.Contains);
          }
        }
      }
      // When the property of a keyword clause changes, the active editor's text is kept for the
      // tooltip.
      if (e.CurrentNode is ClauseNode && ((ClauseNode)e.CurrentNode).FirstOperand.PropertyName.Equals(KEYWORDSFILTER_LOGICALNAME)
          && e.Action == FilterChangedAction.ChangeNodeOperandProperty)
      {
        _keywordNodeText = base.ActiveEditor.Text;
      }
    }

    private void OnToolTipControllerGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
      // The default controller serves every control of the application; only this editor's
      // own controls get the filter text.
      if (base.ActiveView == FilterEditorActiveView.Visual && Contains(e.SelectedControl))
      {
        string displayText = GetFilterDisplayText();            
        e.Info = new ToolTipControlInfo(displayText, displayText);
      }             
    }

    /// <summary>
    /// Builds the tooltip only when the filter string starts with one of the keyword functions,
    /// since split[0] is the text before the first '('. Example: "KeywordAssignedDirectly([ID],
    /// 42)" has 42 replaced by the keyword text, for instance "Container: Hierarchy", then the
    /// prefix "KeywordAssignedDirectly([ID]," is replaced by the caption, and the trailing ')' is
    /// trimmed. Any other filter gives an empty string.
    /// </summary>
    private string GetFilterDisplayText()
    {
      string kwToolTipText = "";
      try
      {
        if (!string.IsNullOrEmpty(base.FilterString))
        {
          string methodDisplayText = "";
          string[] split = base.FilterString.Split('(');
          string keywordInFilter = _keywordNodeText;

          if (split[0].Equals(KeywordAssignedDirectlyLiteral))
          {
            methodDisplayText = $"{Properties.Resources.KEYWORD_FUNCTION_DIRECT} {Properties.Resources.KEYWORD_FUNCTION_ASSIGNED}";
          }
          else if (split[0].Equals(KeywordAssignedIndirectlyLiteral))
          {
            methodDisplayText = $"{Properties.Resources.KEYWORD_FUNCTION_INDIRECT} {Properties.Resources.KEYWORD_FUNCTION_ASSIGNED}";
          }
          else if (split[0].Equals(KeywordAssignedDirectlyAndIndirectlyLiteral))
          {
            methodDisplayText = $"{Properties.Resources.KEYWORD_FUNCTION_DIRECTORINDIRECT} {Properties.Resources.KEYWORD_FUNCTION_ASSIGNED}";
          }

          if (!string.IsNullOrWhiteSpace(methodDisplayText))
          {
            Regex regex = new Regex($@"{split[0]}[(][[]ID[]], ([0-9]+)[)]");
            // Without captured editor text, the keyword ID is taken from the first run of digits
            // in the filter string and looked up; keywords without a container use the system
            // container name.
            if (string.IsNullOrWhiteSpace(keywordInFilter))
            {
              int kwId = int.Parse(Regex.Match(base.FilterString, @"\d+").Value);
              IKeywordManager keywordManager = GardatraMain.Container.ResolveType<IKeywordManager>();
              Keyword kw = keywordManager.FindKeyword(kwId);
              string keywordContainerName = kw.Container == null? keywordManager.GetSystemContainerName() : kw.Container.Name;
              keywordInFilter = $"{keywordContainerName}: {kw.Hierarchy}";
            }
            kwToolTipText = regex.Replace(base.FilterString, (match) => { return match.Value.Replace(match.Groups[1].Value, keywordInFilter); });
            kwToolTipText = kwToolTipText.Replace($"{split[0]}([ID],", methodDisplayText).TrimEnd(')');                    
          }
        }
      }
      catch(NullReferenceException)
      {    
       
      }      
      return kwToolTipText;
    }

    public bool GetFilterCriteriaWithParsedKeywordsPart { get; set; }

    /// <summary>
    /// Has no effect when Init did not find the expected tab layout.
    /// </summary>
    public void SetVisualPageEnabled(bool enabled)
    {
      if (_visualTabPage != null)
      {
        _visualTabPage.PageEnabled = enabled;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      ResumeLayout(false);
    }

    /// <summary>
    /// Tree control whose model is the custom tree node model below. The CustomFilterEditorControl
    /// setter writes into the model created by CreateModel, so it needs CreateModel to have run
    /// first.
    /// </summary>
    private class CustomInnerFilterControl : FilterControl
    {
      private CustomFilterTreeNodeModel _customFilterTreeNodeModel;
      protected override WinFilterTreeNodeModel CreateModel()
      {
        _customFilterTreeNodeModel = new CustomFilterTreeNodeModel(this);
        return _customFilterTreeNodeModel;
      }

      public CustomFilterEditorControl CustomFilterEditorControl
      {
        set
        {
          _customFilterTreeNodeModel.ParentFilterEditorControl = value;
        }
      }
    }
       
    public class CustomFilterTreeNodeModel : WinFilterTreeNodeModel
    {
      public CustomFilterEditorControl ParentFilterEditorControl { get; set; }     

      public CustomFilterTreeNodeModel(FilterControl filterControl) : base(filterControl)
      {
      }
     
      /// <summary>
      /// BeginsWith and EndsWith are never offered, whatever the base model allows.
      /// </summary>
      public override bool IsValidClause(ClauseType clause, FilterColumnClauseClass clauseClass)
      {        
        return clause != ClauseType.BeginsWith && clause != ClauseType.EndsWith && base.IsValidClause(clause, clauseClass);
      }

      public override ClauseNode CreateClauseNode()
      {
        return new CustomClauseNode(this);
      }

      /// <summary>
      /// Conversion runs through the custom processor, which receives the parent editor; a
      /// NotImplementedException is logged and produces null criteria instead of propagating.
      /// </summary>
      public override CriteriaOperator ToCriteria(INode node)
      {
        CustomNodeToCriteriaProcessor processor = new CustomNodeToCriteriaProcessor();
        processor.ParentFilterEditorControl = ParentFilterEditorControl;
        try
        {
          return processor.Process(node);
        }
        catch (NotImplementedException exc)
        {
          GardatraMain.Logger.Error("Error creating criteria node", exc);
          return null;
        }
      }

      /// <summary>
      /// Values not defined in ClauseType are treated as CustomClauseType, so the custom values
      /// must not coincide with defined ClauseType values, or the base caption would be used.
      /// Unknown custom values get the default caption.
      /// </summary>
      public override string GetMenuStringByType(ClauseType type)
      {
        if(Enum.IsDefined(typeof(ClauseType), type))
        {
          return base.GetMenuStringByType(type);
        }
        else
        {
          switch ((CustomClauseType)type)
          {
            case CustomClauseType.KeywordIsDirect:
              return Properties.Resources.CustomFilterControl_KeywordIsDirect_MenuString;
            case CustomClauseType.KeywordIsNotDirect:
              return Properties.Resources.CustomFilterControl_KeywordIsNotDirect_MenuString;
            case CustomClauseType.KeywordIsDirectOrNotDirect:
              return Properties.Resources.CustomFilterControl_KeywordIsDirectOrNotDirect_MenuString;
            default:
              return Properties.Resources.CustomFilterControl_Default_MenuString;
          }
        }
      }

      /// <summary>
      /// Any parse failure yields null criteria instead of an exception, so unparseable filter text
      /// results in no filter.
      /// </summary>
      protected override CriteriaOperator CriteriaFromString(string value)
      {
        try
        {
          return base.CriteriaFromString(value);
        }
        catch (Exception)
        {         
          return null;
        } 
      }      
    }
  }  
}
