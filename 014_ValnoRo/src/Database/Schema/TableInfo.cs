/*
 * Describes one schema table as an XPO object mapped to AP_TABLES, owning aggregated fields,
 * filters, indexes, display formats and copy rules. Several getters read the global
 * GardatraMain.ApplicationType: FieldCollection filters AllFieldsCollection by field type and
 * name, Options hides company-index flags, and GetTableType maps COBRATASK only in some editions.
 * ConvertDisplayFormat2XpoSyntax turns a format with <...> placeholders into one XPO criteria
 * string, quoting literal text through ReplaceText and resolving each placeholder through
 * ReplaceFieldWithMember against IDatabaseSchema and the session's XPO class dictionary, whose
 * matching class GetXPClassInfo caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using ValnoRo.Database.Attributes;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Types;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.Database.Schema
{
  [Persistent("AP_TABLES")]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
  public class TableInfo : XPLiteObject
  {
    #region Members
    int fID;
    string fDisplayName;
    string fName;
    DefaultFields defFields;
    TableOptions defOptions;
    private string fDisplayFormat;
    #endregion      

    #region Constructors
    public TableInfo(Session session)
      : base(session)
    { }
    #endregion

    #region Persistent Properties
    [Key(true)]
    public int ID
    {
      get { return fID; }
      set { SetPropertyValue("ID", ref fID, value); }
    }
    [Persistent("USERLEVEL_NAME")]
    [Size(50)]
    public string DisplayName
    {
      get { return fDisplayName; }
      set { SetPropertyValue("DisplayName", ref fDisplayName, value); }
    }
    [Persistent("LOGICAL_NAME")]
    [Size(50)]
    [Indexed(Unique = true)]
    public string LogicalName
    {
      get { return fName; }
      set { SetPropertyValue("LogicalName", ref fName, value); }
    }
    [NonPersistent]
    public string FullName
    {
      // Doubled braces in the format string are literal braces: DisplayName "Addresses" and
      // LogicalName "ADDRESSES" give "{Addresses,ADDRESSES}".
      get { return string.Format("{{{0},{1}}}", DisplayName, LogicalName); }
    }
    /// <summary>
    /// Aggregated makes the field rows part of this table, so XPO deletes them together with it;
    /// FieldCollection builds its filtered view on top of this list.
    /// </summary>
    [Association("Table-Fields", typeof(FieldInfo))]
    [Aggregated]
    public XPCollection<FieldInfo> AllFieldsCollection
    {
      get { return GetCollection<FieldInfo>("AllFieldsCollection"); }
    }
    [NonPersistent]
    public XPCollection<FieldInfo> FieldCollection
    {
      // The four editions checked first get every field unfiltered; all other editions get a
      // filtered copy whose criteria is assembled step by step in FKFilter.
      get
      {
        if (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
            GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
              GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
                GardatraMain.ApplicationType == GardatraApplicationType.Max)
        {
          return AllFieldsCollection;
        }

        CriteriaOperator FKFilter = null;
        // && binds tighter than ||, so None and Base always enter here, while other editions enter
        // only for tables flagged neither IsDoiTable nor ProcessingTable.
        if (GardatraMain.ApplicationType == GardatraApplicationType.None ||
             GardatraMain.ApplicationType == GardatraApplicationType.Base || //Auch im Base-Gesamt Xpo/FGF Felder nötig!
               !Options.HasFlag(TableOptions.IsDoiTable) &&
                 !Options.HasFlag(TableOptions.ProcessingTable))
        {
          //ProcessingTable/IsDoiTable-FGFs werden benötigt wegen Zugriff auf XpoUtilities.GetDynamicClassInfo(TableInfo tableInfo) für entsprechende Tables! (JIRA: APRIMAA-1342)

          if (GardatraMain.ApplicationType != GardatraApplicationType.Essential)
          {
            // Essential skips the FK exclusion here, so FKFilter stays null for it and the
            // Opportunity clauses below are not OR-ed in.
            FKFilter = new OperandProperty("Type") != new OperandValue(FieldType.FK);
          }

          if (GardatraMain.ApplicationType == GardatraApplicationType.None ||
                GardatraMain.ApplicationType == GardatraApplicationType.Base)
          {
            // None and Base also drop GFK fields, giving (Type != FK) AND (Type != GFK).
            FKFilter = CriteriaOperator.And(FKFilter, new OperandProperty("Type") != new OperandValue(FieldType.GFK));
            //Bei älteren Versionen soll aber eine GFK-Auswahl erschwert werden, da viel zu umständlich bzw. fehleranfällig!
          }

          // Only CrmPlus reaches this block with a filter set; its FK exclusion is widened by OR
          // so the listed default FK columns stay visible. Example: on AP_OM_OPPORTUNITY an FK
          // field named PHASE_FK passes, while any other FK field is still dropped.
          if (!ReferenceEquals(FKFilter, null) &&
              (GardatraMain.ApplicationType == GardatraApplicationType.CrmPlus ||
                GardatraMain.ApplicationType == GardatraApplicationType.Essential))
          {
            if (GetTableType == TableType.Opportunity)
            {
              CriteriaOperator addedTableFilter = new InOperator("LogicalName", opportunityDefaultFields);
              FKFilter = CriteriaOperator.Or(FKFilter, addedTableFilter); //Filterung für Opportunity-Defaults (OPPORTINUTY_FK) pro APIC benötigt! (ab v40?)
            }

            if (GetTableType == TableType.OpportunityProduct)
            {
              CriteriaOperator addedTableFilter =
                new InOperator("LogicalName", opportunityProductDefaultFields);
              FKFilter = CriteriaOperator.Or(FKFilter, addedTableFilter); //Filterung für Opportunity-Produkt-Defaults (UOQ_FK/PRODUCT_FK) pro APIC benötigt! (ab v40?)
            }
          }
        }

        if (GardatraMain.ApplicationType == GardatraApplicationType.None ||
              GardatraMain.ApplicationType == GardatraApplicationType.Base)
        {
          //filter out all default crm fields and fields with name || displayname with current tableName+FieldName 
          if (GetTableType == TableType.Contact)
          {
            // For None and Base, contacts are narrowed to the DefaultContactFields names that also
            // passed the FK and GFK exclusion.
            CriteriaOperator contactDefaultFieldsOperator = new InOperator("LogicalName", DefaultContactFields);
            FKFilter = CriteriaOperator.And(FKFilter, contactDefaultFieldsOperator); //Contacts sollen nur Defaults im Original-Localsearch anzeigen!
          }
          else
          {
            CriteriaOperator DocRefFilter = null;
            var rowOperators = new List<CriteriaOperator>();
            rowOperators.Add(FKFilter);

            // DocumentReference fields are excluded on every table except an Additional table
            // flagged IsOldDocumentsTable, which keeps them.
            if (this.GetTableType != TableType.Additional
                  || !this.Options.HasFlag(TableOptions.IsOldDocumentsTable))
            {
              DocRefFilter = new OperandProperty("Type") != new OperandValue(FieldType.DocumentReference);
              //  Auswahl-Listen/Felder-Suche sollen bei den Dokumenten NIE auf die dokref(x)-Felder beschränkt werden! (JIRA: APRIMAA-2741)
              rowOperators.Add(DocRefFilter);
            }

            FKFilter = CriteriaOperator.And(rowOperators.ToArray()); //All defaults field type aren't equal to FK// Note: Here 'And' will the CriteriaOperator an automatic brackets '()' for each part/operator!
          }
        }

        // FKFilter can still be null here, for Essential or for a DOI or processing table outside
        // None and Base; the new collection then holds every field of AllFieldsCollection. Each
        // call builds a new collection.
        return new XPCollection<FieldInfo>(AllFieldsCollection, FKFilter);
      }
    }
    [Association("Table-Filters", typeof(Filter))]
    [Aggregated]
    public XPCollection<Filter> Filters
    {
      get { return GetCollection<Filter>("Filters"); }
    }
    [Association("Table-Indexes", typeof(IndexInfo))]
    [Aggregated]
    public XPCollection<IndexInfo> Indexes
    {
      get { return GetCollection<IndexInfo>("Indexes"); }
    }
    [Persistent("SUPPORT_DEFAULTS")]
    public DefaultFields SupportDefaults
    {
      get { return defFields; }
      set { SetPropertyValue("SupportDefaults", ref defFields, value); }
    }
    [Persistent("OPTIONS")]
    public TableOptions Options
    {
      get
      {
        // In None and Base the three company-index flags are masked off on read, while the field
        // keeps whatever was assigned. Example: a stored IsIndexedByCompany | ProcessingTable
        // reads as ProcessingTable only.
        if (GardatraMain.ApplicationType == GardatraApplicationType.None ||
              GardatraMain.ApplicationType == GardatraApplicationType.Base)
        {
          //APRINAA-1062: Remove/Hide all not needed and unused CompanyIndex attributes!
          return defOptions & (~(TableOptions.IsCompanyIndexed_Lower |
                                  TableOptions.IsCompanyIndexed_Upper |
                                  TableOptions.IsIndexedByCompany)); //Clear all three CompanyIndex flags/attribute
        }
        return defOptions;
      }
      set { SetPropertyValue("Options", ref defOptions, value); }
    }

    /// <summary>
    /// Table-wide default format; GetDisplayFormat and GetDisplayFormatForScope fall back to it,
    /// and when it is empty GetDisplayFormat produces the name-and-ID default instead.
    /// </summary>
    [Persistent("DISPLAY_FORMAT"), Size(255)]
    public string DisplayFormat
    {
      get { return fDisplayFormat; }
      set { SetPropertyValue("DisplayFormat", ref fDisplayFormat, value); }
    }

    /// <summary>
    /// Scoped alternatives to DisplayFormat, linked back through DisplayFormatInfo.TableInfo and
    /// searched in collection order by GetDisplayFormatForScope.
    /// </summary>
    [Association("Table-DisplayFormats", typeof(DisplayFormatInfo)), Aggregated]
    public XPCollection<DisplayFormatInfo> DisplayFormats
    {
      get { return GetCollection<DisplayFormatInfo>("DisplayFormats"); }
    }


    [Association("Table-CopyRules", typeof(CopyRule))]
    [Aggregated]
    public XPCollection<CopyRule> CopyRules
    {
      get { return GetCollection<CopyRule>("CopyRules"); }
    }
    #endregion

    #region Transient Properties
    [NonPersistent]
    public int ParentID { get; set; } = 0;

    /// <summary>
    /// Resolves the schema from the container on every access and looks the table up by logical
    /// name; nothing is cached here, and Contacts and Opportunity work the same way.
    /// </summary>
    [NonPersistent]
    public static TableInfo Addresses
    {
      get
      {
        IDatabaseSchema schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
        return schema.GetTableByName("ADDRESSES");
      }
    }

    [NonPersistent]
    public static TableInfo Contacts
    {
      get
      {
        IDatabaseSchema schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
        return schema.GetTableByName("CONTACTS");
      }
    }

    [NonPersistent]
    public static TableInfo Opportunity
    {
      get
      {
        IDatabaseSchema schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
        return schema.GetTableByName("AP_OM_OPPORTUNITY");
      }
    }
    #endregion

    #region Methods
    public override string ToString()
    {
      return DisplayName;
    }

    /// <summary>
    /// With no DisplayFormat every mode returns the display name plus the literal text
    /// "&lt;,ID&gt;", e.g. "Contacts (&lt;,ID&gt;)"; otherwise the mode picks the form of the
    /// stored format.
    /// </summary>
    public string GetDisplayFormat(DisplayFormatMode mode)
    {
      if (string.IsNullOrEmpty(DisplayFormat))
        return string.Format("{0} ({1})", DisplayName, "<,ID>"); //v40.16: To hide/remove ugly <,ID> default value from Order.ContactID listbox!

      switch (mode)
      {
        case TableInfo.DisplayFormatMode.Normal:
          return DisplayFormat;
        case TableInfo.DisplayFormatMode.SingleLine:
          // CRLF is replaced before lone LF so "A\r\nB\nC" becomes "A, B, C"; the other order
          // would leave a stray carriage return before each comma.
          return DisplayFormat.Replace("\r\n", ", ").Replace("\n", ", ");
        default:
          // Reached only for values outside the two enum members, such as a cast integer.
          throw new ArgumentException();
      }
    }

    /// <summary>
    /// Classifies by LogicalName: exact names for the address, contact and opportunity tables,
    /// prefixes for ADDITIONAL, SUBTABLE and FREE tables, e.g. "ADDITIONAL_2" gives Additional; any
    /// other name gives None.
    /// </summary>
    [NonPersistent]
    public TableType GetTableType
    {
      get
      {
        if (LogicalName == "ADDRESSES")
        {
          return TableType.Address;
        }
        if (LogicalName == "CONTACTS")
        {
          return TableType.Contact;
        }
        if (LogicalName.StartsWith("ADDITIONAL"))
        {
          return TableType.Additional;
        }
        if (LogicalName.StartsWith("SUBTABLE"))
        {
          return TableType.Subtable;
        }
        if (LogicalName.StartsWith("FREE"))
        {
          return TableType.Free;
        }
        if (LogicalName == "AP_OM_OPPORTUNITY")
        {
          return TableType.Opportunity;
        }
        if (LogicalName == "AP_OM_OPPORTUNITY_PRODUCT")
        {
          return TableType.OpportunityProduct;
        }
        if (LogicalName == "AP_OM_PRODUCT")
        {
          return TableType.OpportunityProductStock;
        }
        // COBRATASK counts as GardatraTask only in the full editions; in others it falls through to
        // None.
        if (LogicalName == "COBRATASK")
        {
          if (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
            GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
              GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
                GardatraMain.ApplicationType == GardatraApplicationType.Max)
          {
            return TableType.GardatraTask;
          }
        }
        return TableType.None;
      }
    }

    XPClassInfo _ClassInfo = null;
    /// <summary>
    /// Finds the first XPO class whose TableName equals LogicalName and keeps it in _ClassInfo; a
    /// null result is not cached, so a table without a class repeats the dictionary scan on each
    /// call.
    /// </summary>
    public XPClassInfo GetXPClassInfo() //Performance-optimized-Methode!
    {
      if (_ClassInfo == null)
      {
        _ClassInfo = Session.Dictionary.Classes
                          .Cast<XPClassInfo>()
                          .Where(C => C.TableName == this.LogicalName)
                          .FirstOrDefault();
      }
      return _ClassInfo;
    }

    /// <summary>
    /// Same lookup as the two-argument overload, discarding whether a scoped format was found.
    /// </summary>
    public string GetDisplayFormatForScope(DisplayFormatScope scope)
    {
      bool scopeFormatFound;
      return GetDisplayFormatForScope(scope, out scopeFormatFound);
    }

    /// <summary>
    /// Falls back to the table's own DisplayFormat; only the first DisplayFormatInfo with a
    /// matching scope is used, and scope Default never searches.
    /// </summary>
    public string GetDisplayFormatForScope(DisplayFormatScope scope, out bool scopeFormatFound)
    {
      string displayFormat = DisplayFormat;
      scopeFormatFound = false;
      if (scope != DisplayFormatScope.Default)
      {
        // If several entries share the scope the first in collection order wins; a matching entry
        // whose DisplayFormat is null still returns null and sets the flag.
        foreach (DisplayFormatInfo dfi in DisplayFormats.Where(dfi => dfi.Scope == scope))
        {
          displayFormat = dfi.DisplayFormat;
          scopeFormatFound = true;
          break;
        }
      }
      return displayFormat;
    }
    #endregion

    #region Static Methods

    /// <summary>
    /// Worked example, assuming NAME and CITY are plain fields: "&lt;,NAME&gt; - &lt;,CITY&gt;"
    /// first gets its literal text quoted into "&lt;,NAME&gt;+' - '&lt;,CITY&gt;", then each
    /// placeholder becomes "+Iif(!ISNULL(X) AND X!='', X,'')", and the leading '+' is trimmed so
    /// the result is one concatenation expression.
    /// </summary>
    public string ConvertDisplayFormat2XpoSyntax(string tableDisplayFormat)
    {
      // Quotes every run of literal text that precedes a '<' as a '+'-prefixed string; a
      // zero-length run leaves the match unchanged.
      var regex1 = new Regex("([^<>]*)[<]", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      tableDisplayFormat = regex1.Replace(tableDisplayFormat, ReplaceText);

      // Quotes the trailing text after the last '>'; text before each '<' was already handled by
      // the previous pass.
      var regex = new Regex("[>]([^<>]*)\\z", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      tableDisplayFormat = regex.Replace(tableDisplayFormat, ReplaceText);

      // Group 1 takes the word characters before an optional comma and group 2 the rest up to '>';
      // only group 2 names the field, so "<,CITY>" resolves CITY, while in "<CITY>" the word lands
      // in group 1 and group 2 is empty.
      var regexTable = new Regex("[<](\\w*)[\\,]?([^>]*)[>]", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      tableDisplayFormat = regexTable.Replace(tableDisplayFormat, match => ReplaceFieldWithMember(match, this));

      tableDisplayFormat = tableDisplayFormat.TrimStart("+".ToCharArray());

      // Any '<' or '>' not consumed by the passes above, for example from an unclosed placeholder,
      // is dropped.
      if (tableDisplayFormat.Contains("<") || tableDisplayFormat.Contains(">"))
      {
        tableDisplayFormat = tableDisplayFormat.Replace("<", "").Replace(">", "");
      }

      /*
       * Vor v40.0.0: Alle "<STATE>"-Refrenecen jetzt only für Opportunity-Option- aufgelöst auf StateName (<PRIORITY> ebenso)
       * Grund: Child-Option-Entries besitzen KEINE (Read-only) m.StateName Fieldwert und verursachen somit System.StackOverflowException in APCOMM.ScriptEngineEditWindow.Form1??
       */
      if (tableDisplayFormat.Contains("STATE") && LogicalName == "AP_OM_OPPORTUNITY")
      {
        // On the opportunity table these names are swapped for the StateName and PriorityName
        // members by plain substring replacement over the whole expression.
        tableDisplayFormat = tableDisplayFormat.Replace("STATE", "StateName");
      }

      if (tableDisplayFormat.Contains("PRIORITY") && LogicalName == "AP_OM_OPPORTUNITY")
      {
        tableDisplayFormat = tableDisplayFormat.Replace("PRIORITY", "PriorityName");
      }

      return tableDisplayFormat;
    }

    /// <summary>
    /// Builds the '+'-prefixed expression for one placeholder, or an empty string when the name is
    /// neither a schema field nor a related query, which makes the placeholder vanish from the
    /// output.
    /// </summary>
    private string ReplaceFieldWithMember(Match theMatch, TableInfo table)
    {
      string fieldInformation = theMatch.Groups[2].Value; //fieldInformation = FieldName;FormatCode
      string result = string.Empty;

      //Start FieldName-Retrieve process:
      IDatabaseSchema schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();

      //Filter Formatcode off!
      string fieldName = fieldInformation.Trim('{', '}');
      // Outer braces are trimmed; if a '}' remains inside, the leading '{' is put back, so a
      // braced name spanning several parts keeps its opening brace.
      if (fieldName.Contains('}'))
      {
        fieldName = '{' + fieldName;
      }
      string formatCode = string.Empty;
      string[] formatCodeArray = fieldName.Split('|');
      // A '|' separates a format code: "DATECREATE|dd.MM.yyyy" gives name DATECREATE and code
      // dd.MM.yyyy. Only then is fieldInformation replaced by the bare name; without '|' it keeps
      // its original braces.
      if (formatCodeArray.Length > 1)
      {
        fieldName = formatCodeArray[0];
        formatCode = formatCodeArray[1];
        fieldInformation = fieldName;
      }

      string tableName = table.LogicalName; //'Table' is a virtual device/connection name to the dataAccess instance, so, use the real TableName!
      string releaseFieldName = fieldName;

      string[] releaseFieldArray = fieldName.Split('.');
      // A dotted name splits into a table part and a field part, e.g. "ADDRESSES.CITY"; the field
      // part drives the type-prefix checks below, and parts after the second are ignored here.
      if (releaseFieldArray.Length > 1)
      {
        tableName = releaseFieldArray[0];
        releaseFieldName = releaseFieldArray[1];
      }

      FieldInfo field = schema.GetFieldByName(table, "," + fieldName, false, false);
      // Without a dot tableName is this table's own LogicalName, so the second test is true
      // whenever any XPO class maps this table.
      bool isQueryingRelatedFields =
                fieldName.Contains(".") ||
                  table.ClassInfo.Dictionary.Classes.Cast<XPClassInfo>().Any(c => c.TableName == tableName);
      if (field != null || isQueryingRelatedFields) //v42.1: Check all querying field options a few lines below here!
      {
        string virtualFieldName = fieldInformation;
        if (fieldInformation.StartsWith("{"))
        {
          fieldInformation = "[" + fieldInformation + "]";
        }

        if (!string.IsNullOrEmpty(fieldInformation))
        {
          // Checks run in order and the first match wins; DATE is found anywhere in the name, so
          // "DATETIME" or "UPDATED" take this branch. Example with code dd.MM.yyyy under culture
          // de-DE: "+FormatDate(DATECREATE, 'dd.MM.yyyy', 'de-DE')".
          if (releaseFieldName.IndexOf("DATE", StringComparison.Ordinal) != -1)
          {
            result = string.IsNullOrEmpty(formatCode) ? "+FormatDate(" + fieldInformation + ")" : "+FormatDate(" + fieldInformation + ", '" + formatCode + "', '" +
              Thread.CurrentThread.CurrentCulture.Name + "')";
          }
          else if (releaseFieldName.StartsWith("TIME"))
          {
            result = !string.IsNullOrEmpty(formatCode) ? "+FormatDate(" + fieldInformation + ", '" + formatCode + "', '" + Thread.CurrentThread.CurrentCulture.Name + "')" : "+FormatTime(" + fieldInformation + ")"; //v34.108: DisplayFormat added for Time-Type!
          }
          else if (releaseFieldName.StartsWith("NUMBER") ||
                      releaseFieldName.StartsWith("COUNTER") || //v36.112: Default crm-Table AP_DOC_DOCUMENTS-Field INT_INDEX (Type=27/COUNTER!) independence of the Gardatra-Default-format settings
                        string.Compare(releaseFieldName, "ID", StringComparison.InvariantCultureIgnoreCase) == 0
                    ) //v42.1.1: This is only needed for default-fields like AP_COR_ADDRESSES.ID used via {AP_COM_COMMENTS|ID¶ctx=ALL} - other ID-references in DisplayFormats are natively/directly supported and use FormatNumber-Code!
          {
            // NUMBER and COUNTER match as prefixes, ID only as the whole name ignoring case.
            result = !string.IsNullOrEmpty(formatCode) ? "+FormatNumber(" + fieldInformation + ", '" + formatCode + "', '" +
              Thread.CurrentThread.CurrentCulture.Name + "')" : "+FormatNumber(" + fieldInformation + ")";
          }
          else if (releaseFieldName.StartsWith("YESNO"))
          {
            // Any format code is ignored for this kind of field.
            result = "+FormatYesNo(" + fieldInformation + ")";
          }
          else if (field != null && field.MembershipExt.HasFlag(FieldMemberShipExt.CalculatedVirtualField)) //VirtualField or "real/direct member reference"!?
          {
            // Calculated virtual fields take their formatting from the GardatraFieldAttribute on the
            // matching class member; with no such member the result stays empty.
            XPMemberInfo member = table.GetXPClassInfo().Members.Where(f =>
                        String.Compare(f.Name, virtualFieldName, StringComparison.OrdinalIgnoreCase) == 0)
                            .FirstOrDefault();

            if (member != null)
            {
              // The switch keys on FormatType but is entered only when Format is non-empty; an
              // attribute with an empty Format gets the plain null-to-empty expression, and a
              // member without the attribute leaves the result empty.
              var attrib = member.FindAttributeInfo(typeof(GardatraFieldAttribute)) as GardatraFieldAttribute;
              if (attrib != null && !string.IsNullOrEmpty(attrib.Format))
                switch (attrib.FormatType.ToUpper())
                {
                  case "NUMBER":
                  case "NUMERIC":
                    result = !string.IsNullOrEmpty(formatCode) ? "+FormatNumber(" + fieldInformation + ", '" + formatCode + "', '" +
                      Thread.CurrentThread.CurrentCulture.Name + "')" : "+FormatNumber(" + fieldInformation + ")";
                    break;
                  case "DATETIME":
                  case "DATE":
                    result = !string.IsNullOrEmpty(formatCode) ? "+FormatDate(" + fieldInformation + ", '" + formatCode + "', '" + Thread.CurrentThread.CurrentCulture.Name + "')" : "+FormatDate(" + fieldInformation + ")";
                    break;
                  default:
                    result = "+Iif(!ISNULL(" + fieldInformation + ") AND " + fieldInformation + @"!='', " + fieldInformation + ",'')";
                    break;
                }
              else if (attrib != null)
              {
                result = "+Iif(!ISNULL(" + fieldInformation + ") AND " + fieldInformation + @"!='', " + fieldInformation + ",'')";
              }
            }
          }
          else if (field != null)
          {
            // The Iif turns both null and empty values into '', so the surrounding '+'
            // concatenation still yields text.
            result = "+Iif(!ISNULL(" + fieldInformation + ") AND " + fieldInformation + @"!='', " + fieldInformation + ",'')";
          }
          else
          {
            // Not a schema field, so the name must be reachable through the XPO class: either a
            // dotted path along association members or a single reference member.
            XPClassInfo xpClassInfo = table.GetXPClassInfo();

            if (fieldInformation.Contains("."))
            {
              if (CheckAllFields(xpClassInfo, table, fieldInformation))
              {
                // Braced dotted names get every segment bracketed, e.g. "ADDRESS.{CITY}" becomes
                // "[ADDRESS].[{CITY}]".
                if (fieldInformation.Contains(".") && fieldInformation.Contains("{") && fieldInformation.Contains("}"))
                {
                  fieldInformation = CreateBracketsOnAllParts(fieldInformation);
                }

                result = "+Iif(!ISNULL(" + fieldInformation + ") AND " + fieldInformation + @"!='', " + fieldInformation + ",'')";
              }
              else
              {
                // An unresolved name is emitted as a quoted literal holding the name and the
                // FieldNotExisting resource text between '#' marks, so it shows up in the
                // displayed value.
                result = "+'#" + fieldInformation + " " + ValnoRo.Properties.Resources.FieldNotExisting +
                  "#'";
              }
            }
            else
            {
              // Only a single-valued association member, not a collection, named like the field
              // part counts.
              var refMember = xpClassInfo.Members.FirstOrDefault(m => m.IsAssociation && !m.IsCollection && m.Name == releaseFieldName);
              if (refMember != null)
              {
                result = "+Iif(!ISNULL(" + fieldInformation + ") AND " + fieldInformation + @"!='', " + fieldInformation + ",'')";
              }
              else
              {
                result = "+'#" + fieldInformation + " " + ValnoRo.Properties.Resources.FieldNotExisting +
                  "#'";
              }
            }
          }
        }
      }
      //End FieldName-Retrieve process

      return result;
    }

    /// <summary>
    /// Segments already holding both '[' and ']' are kept as they are, others are wrapped in
    /// brackets, then the trailing '.' is trimmed.
    /// </summary>
    private string CreateBracketsOnAllParts(string logicalName)
    {
      string newFieldName = string.Empty;
      logicalName = logicalName.Trim();
      string[] logicalArray = logicalName.Split('.');
      if (logicalArray.Length > 0)
      {
        for (int i = 0; i < logicalArray.Length; i++)
        {
          if (logicalArray[i].Contains("[") && logicalArray[i].Contains("]"))
          {
            newFieldName += logicalArray[i] + ".";
          }
          else
          {
            newFieldName += "[" + logicalArray[i] + "]" + ".";
          }
        }
        newFieldName = newFieldName.TrimEnd('.');
      }
      return newFieldName;
    }

    /// <summary>
    /// Walks the dotted path from xpClassInfo: each part before the last must be an association
    /// member with a ReferenceType, which becomes the class for the next part. Reaching the last
    /// part returns true without looking it up, e.g. "Address.City" needs only the Address
    /// association.
    /// </summary>
    private bool CheckAllFields(XPClassInfo xpClassInfo, TableInfo table, string logicalName)
    {
      logicalName = logicalName.Trim();
      XPClassInfo newXPClassInfo = xpClassInfo;
      string[] logicalArray = logicalName.Split('.');
      if (logicalArray.Length > 0)
      {
        string lastPart = logicalArray[logicalArray.Length - 1];
        for (int i = 0; i < logicalArray.Length; i++)
        {
          if (logicalArray[i] != lastPart)
          {
            string tableName = logicalArray[i];
            XPMemberInfo refMember = newXPClassInfo.Members.FirstOrDefault(member => member.Name == tableName);
            if (refMember != null && refMember.IsAssociation && refMember.ReferenceType != null)
            {
              newXPClassInfo = refMember.ReferenceType;
            }
            else
            {
              return false;
            }
          }
          else
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Quotes a captured text run as a '+'-prefixed string, doubling single quotes, e.g. "it's "
    /// becomes "+'it''s '"; the rest of the match, the '&lt;' or '&gt;', is kept.
    /// </summary>
    private static string ReplaceText(Match theMatch)
    {
      string result = theMatch.Groups[0].Value;
      string textRes = theMatch.Groups[1].Value;

      if (!string.IsNullOrEmpty(textRes))
      {
        textRes = textRes.Replace("'", "''");
        textRes = string.Format("+'{0}'", textRes);
        result = result.Replace(theMatch.Groups[1].Value, textRes);
      }

      return result;
    }

    /// <summary>
    /// Returns the mapped column of the XPO key property, or "ID" when no class maps this table.
    /// </summary>
    public string GetKeyFieldname()
    {
      var classInfo = GetXPClassInfo();
      if (classInfo == null)
      {
        return "ID"; //If table is missing because of table filter!
      }
      return classInfo.KeyProperty.MappingField;
    }
    #endregion

    /// <summary>
    /// Used only by FieldCollection for None and Base contact tables, where the list becomes the
    /// set of visible field names.
    /// </summary>
    private static string[] DefaultContactFields = { "ID", "SUPERID", "CREATEDBY", "DATECREATE", "ART", "PRIVATEMARK", "NOTES0", "MANDANT", "MANDANTID", "PROJECT", "PROJECTID",
                "PHONETIME", "PHONECOSTS0", "WORKTIME", "WORKCOSTS0", "FIXCOSTS0", "MODIFIEDBY", "DATEMODIFIED", "USERGROUP", "DOCUMENTREF1", "CONTACTFREE0", "CONTACTFREE1", "CONTACTFREE2", "CONTACTFREE3", "CONTACTFREE4"}; //Important Note: Virtual field DOCUMENTREF1 can't be found with standard fggs/db-information && ARTICLE_NUMBER/DEBITOR_NUMBER needs longer sorting times with ms-Access!

    /// <summary>
    /// OR-ed into the CrmPlus field filter for the opportunity and opportunity-product tables so
    /// these FK columns stay listed.
    /// </summary>
    private static readonly string[] opportunityDefaultFields = { "ADDRESS_ID", "LEAD_SOURCE_FK", "REASON_FK", "PHASE_FK" }; //AP_OM_OPPORTUNITY -> Needed too, due DataAccess is builded from fgf-Creator - to select only the defaults
    private static readonly string[] opportunityProductDefaultFields = { "UOQ_FK", "PRODUCT_FK", "OPPORTINUTY_FK" }; //AP_OM_OPPORTUNITY_PRODUCT -> Needed too, due DataAccess is builded from fgf-Creator - to select only the defaults
    #region Enums
    /// <summary>
    /// Chooses how GetDisplayFormat returns a stored format: Normal as stored, SingleLine with each
    /// line break turned into ", ".
    /// </summary>
    public enum DisplayFormatMode
    {
      Normal,
      SingleLine
    }

    #endregion
  }
}
