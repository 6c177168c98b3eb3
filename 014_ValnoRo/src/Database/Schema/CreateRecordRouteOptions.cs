using ValnoRo.Utilities;
using System;
using System.Xml.Serialization;

namespace ValnoRo.Database.Schema
{
    /// <summary>
    /// Class that defines behavior for creating records if they need to be created  by a copy rule execution
    /// </summary>
    [Serializable()]
    public class CreateRecordRouteOptions : Serializer<CreateRecordRouteOptions>
    {
        /// <summary>
        /// enumeration of the create options for the record
        /// </summary>
        public enum CreateRecordMode
        {
            /// <summary>
            /// The choose from dialog
            /// </summary>
            ChooseFromDialog,
            /// <summary>
            /// The new record
            /// </summary>
            NewRecord
        }

        /// <summary>
        /// The id of the the template to use for record creation
        /// </summary>
        /// <value>The temlpate.</value>
        public Guid Temlpate { get; set; }

        /// <summary>
        /// The mode to use for the record creation (new record or choose from dialog)
        /// </summary>
        /// <value>The mode.</value>
        public CreateRecordMode Mode { get; set; }

        /// <summary>
        /// The point of the relation to create a new entry 
        /// </summary>
        /// <value>The point.</value>
        public RelationRoute.RelationPoint Point { get; set; }

    }

    /// <summary>
    /// Describes the route to a field in the route relation
    /// </summary>
    [Serializable()]
    public class FieldRouteDescriptor
    {
        /// <summary>
        /// The id of the table the copy rule should be taken from
        /// </summary>
        public int SourceTableId;
        
        /// <summary>
        /// the id of the fieldinfo whichs new value should be used 
        /// </summary>
        public int TargetFieldId;
        
        /// <summary>
        /// The relation object that describes the relation between source tableinfo and field
        /// </summary>
        public RelationRoute RelationRoute;

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldRouteDescriptor"/> class.
        /// </summary>
        public FieldRouteDescriptor() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldRouteDescriptor"/> class.
        /// </summary>
        /// <param name="sourceTableId">The source table id.</param>
        /// <param name="targetFieldId">The target field id.</param>
        /// <param name="routeToField">The route to field.</param>
        public FieldRouteDescriptor(int sourceTableId, int targetFieldId, RelationRoute routeToField)
        {
            // The public fields are set as given; for XML serialization the parameterless
            // constructor is used and they start at 0 and null.
            SourceTableId = sourceTableId;
            TargetFieldId = targetFieldId;
            RelationRoute = routeToField;
        }
    }
}
