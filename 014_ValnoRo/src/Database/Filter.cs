/*
 * Stores a saved filter in AP_FILTERS: name, description, criteria text, icon, SQL fields and
 * scope, linked to a TableInfo through the Table-Filters association. IFilter is implemented by
 * forwarding most members to these persistent properties, and IDXDataErrorInfo lets editors flag a
 * missing name. The criteria are persisted as text. IFilter.FilterCriteria parses that text into a
 * CriteriaOperator unless an operator set through the interface is still current, which
 * _filterCriteriaHasChanged tracks. IsDefaultFilter exists only in memory.
 */
using System;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Data.Filtering;
using ValnoRo.Filters.Interfaces;

namespace ValnoRo.Database
{
  [Persistent("AP_FILTERS")]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
  public class Filter : XPLiteObject, IDXDataErrorInfo, IFilter
  {
    private int fID;
    [Key(true)]
    public int ID
    {
      get { return fID; }
      set { SetPropertyValue<int>("ID", ref fID, value); }
    }

    private ValnoRo.Database.Schema.TableInfo _Table;
    [Persistent("TABLE_ID"), Association("Table-Filters")]
    public ValnoRo.Database.Schema.TableInfo Table
    {
      get { return _Table; }
      set { SetPropertyValue<ValnoRo.Database.Schema.TableInfo>("Table", ref _Table, value); }
    }

    private string fNAME;
    [Size(50), Persistent("NAME")]
    public string Name
    {
      get { return fNAME; }
      set { SetPropertyValue<string>("Name", ref fNAME, value); }
    }

    private string fDescription;
    [Size(255), Persistent("DESCRIPTION")]
    public string Description
    {
      get { return fDescription; }
      set { SetPropertyValue<string>("Description", ref fDescription, value); }
    }

    private string fFilterCriteria;
    [Persistent("FILTERCRITERIA"), DbType("nvarchar(max)")]
    public string FilterCriteria
    {
      get { return fFilterCriteria; }
      set 
      { 
        SetPropertyValue<string>("FilterCriteria", ref fFilterCriteria, value);
        // The flag is set on every write, even of an identical string, so the next IFilter read
        // parses the text again instead of using the cached operator.
        this._filterCriteriaHasChanged = true;
      }
    }

    /// <summary>
    /// The converter maps the Image to the bytes of the "image" column and back.
    /// </summary>
    [Persistent("ICONIMAGE"), ValueConverter(typeof(DevExpress.Xpo.Metadata.ImageValueConverter))]
    [DbType("image")]
    private Image _Image;
    public Image Image
    {
      get { return _Image; }
      set { SetPropertyValue<Image>("Image", ref _Image, value); }
    }

    private bool fUSER_DESIGNED;
    [Persistent("USER_DESIGNED")]
    public bool UserDesigned
    {
      get { return fUSER_DESIGNED; }
      set { SetPropertyValue<bool>("UserDesigned", ref fUSER_DESIGNED, value); }
    }

    private string fDESIGN_INFO;
    [Persistent("DESIGN_INFO"), DbType("text")]
    public string DesignInfo
    {
      get { return fDESIGN_INFO; }
      set { SetPropertyValue<string>("DesignInfo", ref fDESIGN_INFO, value); }
    }

    private string fSQL_DIRECT;
    [Persistent("SQL_DIRECT"), Size(255)]
    public string SqlDirect
    {
      get { return fSQL_DIRECT; }
      set { SetPropertyValue<string>("SqlDirect", ref fSQL_DIRECT, value); }
    }

    private string fSQL_COMMAND;
    [Persistent("SQL_COMMAND"), DbType("nvarchar(max)")]
    public string SqlCommand
    {
      get { return fSQL_COMMAND; }
      set { SetPropertyValue<string>("SqlCommand", ref fSQL_COMMAND, value); }
    }

    private string fScope;
    [Persistent("SCOPE"), Size(255)]
    public string Scope
    {
      get { return fScope; }
      set { SetPropertyValue<string>("Scope", ref fScope, value); }
    }

    public Filter(Session session) : base(session) { }

    #region IDXDataErrorInfo Members

    /// <summary>
    /// No object-level errors are reported; validation runs per property only.
    /// </summary>
    public void GetError(ErrorInfo info)
    { }

    public void GetPropertyError(string propertyName, ErrorInfo info)
    {
      // Only Name is checked; an empty or null name shows an Information-level hint rather than an
      // error.
      if (propertyName == "Name")
      {
        if (String.IsNullOrEmpty(Name))
        {
          info.ErrorText = "Bitte geben Sie einen Namen ein";
          info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;

        }
      }
    }

    #endregion

    #region IFilter Members

    int IFilter.ID
    {
      get
      {
        return this.ID;
      }
      set
      {
        this.ID = value;
      }
    }

    string IFilter.Caption
    {
      get
      {
        return this.Name;
      }
      set
      {
        this.Name = value;
      }
    }

    string IFilter.Scope
    {
      get
      {
        return this.Scope;
      }
      set
      {
        this.Scope = value;
      }
    }

    string IFilter.Description
    {
      get
      {
        return this.Description;
      }
      set
      {
        this.Description = value;
      }
    }

    System.Drawing.Image IFilter.Image
    {
      get
      {
        return this.Image;
      }
      set
      {
        this.Image = value;
      }
    }

    private bool _filterCriteriaHasChanged;
    private CriteriaOperator _FilterCriteria;
    DevExpress.Data.Filtering.CriteriaOperator IFilter.FilterCriteria
    {
      get
      {
        try
        {
          // While the text is marked changed, each read parses it again and does not store the
          // result, so the cache is filled only through the setter.
          if (Object.Equals(_FilterCriteria, null) || _filterCriteriaHasChanged == true)
          {
            return CriteriaOperator.Parse(FilterCriteria);
          }
          else
            return _FilterCriteria;
        }
        catch (System.Exception)
        {
          // Criteria text that cannot be parsed yields null instead of an exception.
          return null;
        }
      }
      set
      {
        // Setting the operator also writes the FilterCriteria text, so the persisted string and
        // the cached operator stay in step.
        this.FilterCriteria = CriteriaOperator.ToString(value);
        this._FilterCriteria = value;
        // This must come after the FilterCriteria assignment, whose setter sets the flag to true;
        // in the reverse order the cached operator would never be used.
        this._filterCriteriaHasChanged = false;
      }
    }

    int IFilter.TableID
    {
      get
      {
        // Requires Table to be set; with no associated table this throws.
        return this.Table.ID;
      }
      set
      {
        // The table is looked up in the application's default unit of work, not in this object's
        // own Session.
        this.Table = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<ValnoRo.Database.Schema.TableInfo>(value);
      }
    }

    ValnoRo.Filters.Interfaces.FilterType IFilter.FilterType
    {
      get
      {
        // Every instance reports DatabaseFilter; there is no setter.
        return FilterType.DatabaseFilter;
      }
    }

    /// <summary>
    /// Plain field with no persistence attribute, so the default flag is lost when the object is
    /// reloaded.
    /// </summary>
    private bool _IsDefaultFilter;
    bool IFilter.IsDefaultFilter
    {
      get
      {
        return _IsDefaultFilter;
      }
      set
      {
        _IsDefaultFilter = value;
      }
    }

    #endregion

    /// <summary>
    /// Returns Name, which may be null for a new filter.
    /// </summary>
    public override string ToString()
    {
      return Name;
    }
  }
}
