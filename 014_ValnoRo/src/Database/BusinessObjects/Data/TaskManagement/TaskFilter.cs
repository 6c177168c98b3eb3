using System;
using ValnoRo.Filters.Interfaces;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    /// <summary>
    /// This is a class of the Gardatra-Task-Filtersystem. It represents a filter
    /// and is used for user-selections and task finding.
    /// 
    /// IMPORTANT: If you add new filter-types, you must add them to TaskFilterProvider
    /// IMPORTANT: You need to add language-entries for the filternames in
    /// TaskspecificCustomizing.dll-files
    /// </summary>
    [Serializable()]
    public class TaskFilter
    {
        /// <summary>
        /// Constructor of TaskFilter-object. Sets all parameters to empty or inactive
        /// </summary>
        public TaskFilter()
        {
            // Every property begins empty or off; FilterTag is null until a filter is given.
            Caption = String.Empty;
            Type = String.Empty;
            Checked = false;
            LogicalName = String.Empty;
            FilterTag = null;
            Description = String.Empty;
        }

        /// <summary>
        /// Constructer of TaskFilter-object with better setting of TaskFilter
        /// </summary>
        /// <param name="caption">The caption of the filter</param>
        /// <param name="type">The type of the filter-registration. Declared at TaskFilterProvider</param>
        /// <param name="state">The state of the TaskFilter: active or inactive</param>
        /// <param name="filter">Filter object. So filtering is recorded</param>
        /// <param name="description">Additional description for this filter</param>
        public TaskFilter(string caption, string type, bool state, IFilter filter, string description)
        {
            Caption = caption;
            Type = type;
            Checked = state;
            FilterTag = filter;
            Description = description;
            // This overload holds a filter object, so LogicalName stays empty.
            LogicalName = string.Empty;
        }

        /// <summary>
        /// Constructer of TaskFilter-object with better setting of TaskFilter
        /// </summary>
        /// <param name="caption">The caption of the filter</param>
        /// <param name="type">The type of the filter-registration. Declared at TaskFilterProvider</param>
        /// <param name="state">The state of the TaskFilter: active or inactive</param>
        /// <param name="logicalName">A place for a filter description, without the whole filter object we still get a working filter node</param>
        /// <param name="description">Additional description for this filter</param>
        public TaskFilter(string caption, string type, bool state, string logicalName, string description)
        {
            // FilterTag is not set here and stays null; LogicalName stands in for the filter
            // object.
            Caption = caption;
            Type = type;
            Checked = state;
            LogicalName = logicalName;
            Description = description;
        }

        /// <summary>
        /// The caption of the filter
        /// </summary>
        public String Caption { get; set; }

        /// <summary>
        /// The type of filter-registration
        /// </summary>
        public String Type { get; set; }

        /// <summary>
        /// Is the filter active or not
        /// </summary>
        public Boolean Checked { get; set; }

        /// <summary>
        /// Describeach filter in his own filter type, is only set when filtertype also contains a filter
        /// </summary>
        public string LogicalName { get; set; }

        /// <summary>
        /// Contains the filter-object if available
        /// </summary>
        [XmlIgnore]
        public IFilter FilterTag { get; set; }

        /// <summary>
        /// Description of the filter content and settings. Is not registrated as Xml property,
        /// because it is automatically loaded when the user-XML-file is loaded.
        /// </summary>
        [XmlIgnore]
        public string Description { get; set; }

        /// <summary>
        /// The ToString-overload of TaskFilter. Returns the caption of the filter
        /// </summary>
        /// <returns>Caption of the filter</returns>
        public override string ToString()
        {
            return Caption;
        }
    }
}
