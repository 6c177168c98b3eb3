namespace ValnoRo.Campaign.Classes
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using ValnoRo.Database.Schema;

    using DevExpress.Data.Filtering;
    using DevExpress.Data.Filtering.Helpers;
    using DevExpress.Xpo;

    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using ValnoRo.Database.Interfaces;
    using ValnoRo.ProtocolParser.Interfaces;

    /// <summary>
    ///     The execution condition consider.
    /// </summary>
    public static class ExecutionConditionConsider
    {
        #region Public Methods and Operators

        /// <summary>
        ///     The conside.
        /// </summary>
        /// <param name="executionCriteria">
        ///     The campaign task execution criteria.
        /// </param>
        /// <param name="adressActivity">
        ///     The adress activity.
        /// </param>
        /// <returns>
        ///     True if the task should be run.
        /// </returns>
        public static bool Conside(string executionCriteria, AdressActivity adressActivity)
        {
            // Conditions are checked in order: address field, link record, keyword, variable; each
            // later check runs only while retVal is still true.
            bool retVal;

            // A task with no criteria always runs.
            if (string.IsNullOrEmpty(executionCriteria))
            {
                return true;
            }

            retVal = true;                
            var taskExecutionConditionConfiguration = new TaskExecutionConditionConfiguration();
            // Malformed XML makes XmlSerializer throw here; the exception is not caught in this
            // method.
            taskExecutionConditionConfiguration.LoadFromString(executionCriteria);

            #region Address field value

            // Address field value
            if (taskExecutionConditionConfiguration.AddressFieldValueSelected)
            {
                // With an address-field condition set, a missing activity or address means the
                // task does not run.
                if(adressActivity?.Address == null) return false;

                // get CriteriaOperator from the filter string.
                var criteriaOperator = CriteriaOperator.Parse(taskExecutionConditionConfiguration.AddressFieldFilter);

                // Filter evaluator
                var fe = new ExpressionEvaluator(ListBindingHelper.GetListItemProperties(adressActivity.Address), criteriaOperator);

                // Fit() returns true if the condition passes
                retVal = fe.Fit(adressActivity.Address);
            }

            #endregion

            // Row of linked table field value
            if (retVal && taskExecutionConditionConfiguration.LinkFieldValueSelected
                && !string.IsNullOrWhiteSpace(taskExecutionConditionConfiguration.LinkTableLogicalName))
            {
                var parser = GardatraMain.Container.ResolveType<IGardatraProtocolParser>();
                
                // From here on adressActivity is used without a null check; a null activity throws
                // unless the address check above already returned.
                if(adressActivity.Links == null) return false;

                // Only use links witch meet the configuration
                var links = adressActivity.Links.ToList();
                var linksToUse = new List<AdressActivityLink>();
                foreach (var adressActivityLink in links)
                {
                    // Only links whose URL names the configured table take part; the comparison
                    // ignores case under the current culture.
                    if (parser.GetTableLogicalNameFromGardatraUrl(adressActivityLink.Link).Equals(
                        taskExecutionConditionConfiguration.LinkTableLogicalName,
                        StringComparison.CurrentCultureIgnoreCase))
                    {
                        linksToUse.Add(adressActivityLink);
                    }
                }

                // If no link points to the configured table, the condition fails.
                if (linksToUse.Count == 0)
                {
                    retVal = false;
                }
                else
                {
                    // filter the fitting adresslink for the filter. If at least one of them passes...
                    foreach (var adressActivityLink in linksToUse)
                    {
                        // A link whose record cannot be loaded counts as failing, but the loop
                        // goes on, so a later matching record can still make retVal true.
                        var rod = parser.GetRODByGardatraUrl(adressActivityLink.Link);

                        if (rod != null)
                        {
                            // get CriteriaOperator from the filter string.
                            var criteriaOperator = CriteriaOperator.Parse(taskExecutionConditionConfiguration.LinkFieldFilter);
        
                            // Filter evaluator
                            var fe = new ExpressionEvaluator(ListBindingHelper.GetListItemProperties(rod), criteriaOperator);

                            // Fit() returns true if the condition passes
                            retVal = fe.Fit(rod);

                            // ... passes for one usefull adressActivityLink the task should be execute
                            if (retVal) break;
                        }
                        else
                            retVal = false;
                    }
                }
            }
                
            // Keyword
            if (retVal && taskExecutionConditionConfiguration.KeywordSelected)
            {
                var keywordmanager = GardatraMain.Container.ResolveType<IKeywordManager>();

                // The keyword manager is bound to the address before reading its keywords, so
                // keywords are those of this contact.
                keywordmanager.Bind(adressActivity.Address);

                var keywords = keywordmanager.GetKeywordsFromAddress().ToList();

                // The condition passes only if the address carries the keyword with KeywordId.
                var keyWordsFiltred = keywords.Find(keyWord => keyWord.ID == taskExecutionConditionConfiguration.KeywordId);
                if (keyWordsFiltred == null)
                {
                    retVal = false;
                }
            }                
               
            // Variable
            if (retVal && taskExecutionConditionConfiguration.VariableSelected && taskExecutionConditionConfiguration.SelectedVariable != null)
            {
                if(adressActivity.Campaign == null) return false;

                if (adressActivity.VariableValues == null) return false;
                if (adressActivity.Campaign.VariableLinks == null) return false;

                // A variable that is not linked to the activity's campaign is not checked at all
                // and leaves retVal true.
                var variableLink = adressActivity.Campaign.VariableLinks.ToList().Find(
                    vl => vl.Variable.ID.Equals(taskExecutionConditionConfiguration.SelectedVariable.ID));
                if (variableLink != null)
                {
                    var value = adressActivity.GetVariableValue(variableLink.Variable);
                    // The comparison is exact and case-sensitive on the string form of the stored
                    // value.
                    if (!value.Equals(taskExecutionConditionConfiguration.VariableValue))
                    {
                        retVal = false;
                    }
                }
            }
            
            return retVal;
        }

        #endregion
    }

    /// <summary>
    /// Class responsible for configuration of task execution
    /// </summary>
    [Serializable]
    public class TaskExecutionConditionConfiguration
    {
        /// <summary>
        /// The configuration always evaluates address fields against the Addresses table.
        /// </summary>
        private readonly TableInfo _addressTableInfo;

        private TableInfo _linkTableInfo;

        private Variable _variable;

        public TaskExecutionConditionConfiguration()
        {
            _addressTableInfo = TableInfo.Addresses;
            // -1 is the starting value of NextStepp when none was loaded.
            NextStepp = -1;
        }

        /// <summary>
        /// Gets or sets the address field value filter.
        /// </summary>
        public string AddressFieldFilter { get; set; }

        /// <summary>
        /// Gets or sets the address field with value selected
        /// </summary>
        public bool AddressFieldValueSelected { get; set; }

        /// <summary>
        /// Gets the address table info.
        /// </summary>
        public TableInfo AddressTableInfo
        {
            get
            {
                return _addressTableInfo;
            }
        }

        /// <summary>
        /// Gets or sets the keyword identifier.
        /// </summary>
        public int KeywordId { get; set; }

        /// <summary>
        /// Gets or sets the keyword selected.
        /// </summary>
        public bool KeywordSelected { get; set; }

        /// <summary>
        /// Gets or sets the link field value filter.
        /// </summary>
        public string LinkFieldFilter { get; set; }

        /// <summary>
        /// Gets or sets the link field with value selected
        /// </summary>
        public bool LinkFieldValueSelected { get; set; }

        /// <summary>
        /// Gets the link table info.
        /// </summary>
        public TableInfo LinkTableInfo
        {
            get
            {
                return _linkTableInfo;
            }
        }

        /// <summary>
        /// Gets or sets the name of the link table logical.
        /// </summary>
        public string LinkTableLogicalName { get; set; }

        public int NextStepp { get; set; }

        /// <summary>
        /// Gets or sets the selected option for not true condition.
        /// </summary>
        public int SelectedOptionForNotTrueCondition { get; set; }

        /// <summary>
        /// Gets the selected variable.
        /// </summary>
        public Variable SelectedVariable
        {
            get
            {
                return _variable;
            }
        }

        /// <summary>
        /// Gets or sets the variable id.
        /// </summary>
        public string VariableGuid { get; set; }

        /// <summary>
        /// Gets or sets the variable selected.
        /// </summary>
        public bool VariableSelected { get; set; }

        /// <summary>
        /// Gets or sets the variable value.
        /// </summary>
        public string VariableValue { get; set; }

        /// <summary>
        /// Loads the configuration from string.
        /// </summary>
        /// <param name="xmlString">
        /// The XML string.
        /// </param>
        public void LoadFromString(string xmlString)
        {
            // An empty or blank string leaves all defaults in place.
            if (string.IsNullOrWhiteSpace(xmlString))
            {
                return;
            }

            var serializer = new XmlSerializer(GetType());
            var textReader = new StringReader(xmlString);
            // XmlSerializer creates a separate instance; its values are copied into this one so a
            // caller's reference stays valid.
            var configuration = (TaskExecutionConditionConfiguration)serializer.Deserialize(textReader);
            textReader.Close();
            SetPropertys(configuration);
            // Derived objects such as the link table and the selected variable are resolved only
            // after all properties are copied.
            InitAfterLoad();
        }

        /// <summary>
        /// Saves to string.
        /// </summary>
        /// <returns>
        /// The saved configuration as string
        /// </returns>
        public string SaveToString()
        {
            // Only public read-write properties are written; LinkTableInfo, AddressTableInfo and
            // SelectedVariable are rebuilt by LoadFromString.
            var serializer = new XmlSerializer(GetType());
            using (var stream = new StringWriter())
            {
                serializer.Serialize(stream, this);

                return stream.ToString();
            }            
        }

        private void InitAfterLoad()
        {
            // here we should init shortcuts, self sufficiency objects and remove 
            // the variable selection if it is wrong after load
            if (LinkFieldValueSelected && !string.IsNullOrWhiteSpace(LinkTableLogicalName))
            {
                var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
                _linkTableInfo = dbSchema.GetTableByName(LinkTableLogicalName);
            }

            if(VariableSelected)
            {
                Guid dummyGuid;
                // An unreadable VariableGuid turns the variable condition off instead of failing
                // the load.
                if(Guid.TryParse(VariableGuid, out dummyGuid))
                {
                    // shortcut
                    var session = (Session)GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
                    // The variable is loaded from the default unit of work, so it belongs to that
                    // session, not to the caller's.
                    _variable = session.GetObjectByKey<Variable>(dummyGuid);
                }
                else
                {
                    // With VariableSelected false, a later SaveToString also writes the condition
                    // as off.
                    VariableSelected = false;
                }
            };
        }

        /// <summary>
        /// Sets the propertys.
        /// </summary>
        /// <param name="o">
        /// The o.
        /// </param>
        private void SetPropertys(TaskExecutionConditionConfiguration o)
        {
            AddressFieldValueSelected = o.AddressFieldValueSelected;
            AddressFieldFilter = o.AddressFieldFilter;

            LinkFieldValueSelected = o.LinkFieldValueSelected;
            LinkTableLogicalName = o.LinkTableLogicalName;
            LinkFieldFilter = o.LinkFieldFilter;

            KeywordSelected = o.KeywordSelected;
            KeywordId = o.KeywordId;

            VariableSelected = o.VariableSelected;
            VariableGuid = o.VariableGuid;
            VariableValue = o.VariableValue;

            SelectedOptionForNotTrueCondition = o.SelectedOptionForNotTrueCondition;

            NextStepp = o.NextStepp;
        }
    }
}
