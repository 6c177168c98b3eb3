using ValnoRo.Campaign;
using ValnoRo.UserControlLib.BusinessObjects;
using DevExpress.Xpo;

namespace ValnoRo.Database.Schema
{
    /// <summary>
    /// Copy Rule Detail
    /// </summary>
    [Persistent(@"AP_COPYRULE_DETAILS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class CopyRuleDetails : XPLiteObject
    {
        private CopyRule _copyRuleId;
        private FieldInfo _field;

        /// <summary>
        /// ID
        /// </summary>
        [Key(true)]
        public int ID { get; set; }

        /// <summary>
        /// Copy Rule
        /// </summary>
        [Association("CopyRules-CopyRuleDetails")]
        public CopyRule CopyRule
        {
            get { return _copyRuleId; }
            // The name given to SetPropertyValue matches the property name CopyRule, so change
            // notifications for this property carry that name.
            set { SetPropertyValue("CopyRule", ref _copyRuleId, value); }
        }

        /// <summary>
        /// Field Reference to Copy To
        /// </summary>
        [Association("FieldInfos-CopyRuleDetails")]
        public FieldInfo Field
        {
            get { return _field; }
            set { SetPropertyValue("Field", ref _field, value); }
        }

        /// <summary>
        /// If Rule type = StaticValue or Variable, then copy the Value to Rule Name
        /// </summary>
        [DbType("nvarchar(max)")]
        public string Value { get; set; }

        /// <summary>
        /// CopyRuleDetails class constructor.
        /// </summary>
        /// <param name="session">Object that stores session data and provides methods for working with persistent objects.</param>
        public CopyRuleDetails(Session session) : base(session) { }

    }


    /// <summary>
    /// Links from one to another Address Table Hierarchies
    /// </summary>
    [Persistent(@"AP_COPYRULE")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class CopyRule : XPLiteObject
    {

        #region Fields

        /// <summary>
        /// These fields back the XPO associations; the setters go through SetPropertyValue so the
        /// session tracks the changes.
        /// </summary>
        private TableInfo _tableInfo;
        private Activity _activity;

        #endregion


        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        [Key(true)]
        public int ID { get; set; }

        /// <summary>
        /// Table Reference to Copy To
        /// </summary>
        [Association("Table-CopyRules")]
        public TableInfo Table 
        {
            get { return _tableInfo; }
            // The table here is the other side of the "Table-CopyRules" association, so setting it
            // also places this rule in that table's collection.
            set { SetPropertyValue("Table", ref _tableInfo, value); }
        }

        /// <summary>
        /// Rule Name
        /// </summary>
        [DbType("nvarchar(255)")]
        public string Caption { get; set; }

        /// <summary>
        /// Comma Seperated List of Address Tables to Route To.
        /// </summary>
        [DbType("nvarchar(max)")]
        public string RouteToAddress { get; set; }

        /// <summary>
        /// The type of copy rule
        /// </summary>
        /// <value>The type.</value>
        public CopyRuleType Type { get; set; }

        /// <summary>
        /// Whether the Rule is ON or OFF
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Copy Sequence
        /// </summary>
        public int Sequence { get; set; }

        /// <summary>
        /// Logical Field to Copy Value From or To, depending on Type
        /// </summary>
        [Size(50)]
        public string LogicalFieldName { get; set; }

        /// <summary>
        /// When true, copy the Person address into a CampaignActivity
        /// </summary>
        public bool CopyIntoCampaign { get; set; }

        /// <summary>
        /// The activity
        /// </summary>
        /// <value>The activity.</value>
        [Association("Activity-CopyRules")]
        public Activity Activity
        {
            get { return _activity; }
            set { SetPropertyValue("Activity", ref _activity, value); }
        }


        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        /// <value>The filter.</value>
        [DbType("nvarchar(max)")]
        public string Filter { get; set; }


        /// <summary>
        /// The existing content overwrite mode
        /// </summary>
        /// <value>The overwrite mode.</value>
        public OverwriteMode OverwiteContentMode { get; set; }

        /// <summary>
        /// Defines if a warning from should be shown if target table contains data that is overwritten by the action
        /// </summary>
        /// <value><c>true</c> if [show message]; otherwise, <c>false</c>.</value>
        public bool ShowMessage { get; set; }

        /// <summary>
        /// The warning message text to display when an action that is overwritten by the copy rule execution 
        /// </summary>
        /// <value>The warning message.</value>
        [DbType("nvarchar(max)")]
        public string WarningMessage { get; set; }

        /// <summary>
        /// Copy Rule Details
        /// </summary>
        [Association("CopyRules-CopyRuleDetails", typeof(CopyRuleDetails))]
        [Aggregated]
        public XPCollection<CopyRuleDetails> CopyRuleDetails
        {
            // Because of the Aggregated attribute, the details are deleted together with the rule;
            // they are loaded lazily through the association name.
            get { return GetCollection<CopyRuleDetails>("CopyRuleDetails"); }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// CopyRules class constructor.
        /// </summary>
        /// <param name="session">Object that stores session data and provides methods for working with persistent objects.</param>
        public CopyRule(Session session)
            : base(session)
        {
        }
        #endregion

        #region Nested Types

        /// <summary>
        /// The mode for handling existing content in the target
        /// </summary>
        /// <value>The overwrite mode.</value>
        public enum OverwriteMode
        {
            /// <summary>
            /// The not overwrite
            /// </summary>
            NotOverwrite = 0,
            /// <summary>
            /// The complete
            /// </summary>
            Complete = 1,
            /// <summary>
            /// The overwrite
            /// </summary>
            Overwrite = 2
        }
        #endregion
    }
}
