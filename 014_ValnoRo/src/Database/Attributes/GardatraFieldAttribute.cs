/*
 * Attribute that records, for one property, a field's numeric id, format strings, selection list,
 * field type, membership kinds, category, UI flags, column rights and an optional filter. The
 * constructor fixes every value, and the class only reads them afterwards, so a field's metadata
 * cannot change once the attribute exists. AllowMultiple lets one property carry several of these
 * descriptions.
 */
using System;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Permissions;

namespace ValnoRo.Database.Attributes
{
    /// <summary>
    /// This is used for the properties in Dynamic.cs.
    /// It describes the field id, format, selection list, type, membership,
    /// category and column rights of a field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class GardatraFieldAttribute : Attribute
    {
        readonly int _fieldID;
        readonly string _format;
        readonly string _formatType;
        /// <summary>
        /// The empty-string initializer never survives, because the constructor always overwrites
        /// it, so passing null for selectionList leaves SelectionList null.
        /// </summary>
        readonly string _selectionList = "";
        readonly FieldType _fieldType;
        readonly FieldMemberShip _fieldMemberShip;
        readonly bool _disableUIFilterFunctionality;

        public int FieldID => _fieldID;
        public string Format => _format;
        public string FormatType => _formatType;
        public string SelectionList => _selectionList;
        public FieldType FieldType => _fieldType;
        public FieldMemberShip FieldMemberShip => _fieldMemberShip;
        public bool DisableUIFilterFunctionality => _disableUIFilterFunctionality;
        /// <summary>
        /// These auto-properties have private setters, so like the readonly fields above they are
        /// assigned only by the constructor.
        /// </summary>
        public string Category { get; private set; }
        public bool HiddenForUi { get; private set; }
        public ColumnRight ColumnRight { get; private set; }
        public ColumnRight ForeignColumnRight { get; private set; }
        public FieldMemberShipExt FieldMemberShipExt { get; private set; }
        public string Filter { get; private set; }

        /// <summary>
        /// Only the last five parameters are optional. If they are left out, both column rights
        /// default to Update, the two UI flags to false and Filter to null.
        /// </summary>
        public GardatraFieldAttribute(int fieldID, string format, string formatType, string selectionList, FieldType type,
                                   FieldMemberShip memberShip, FieldMemberShipExt fieldmemberhipExt, string category,
                                   bool disableUIFilterFunctionality = false, bool hiddenForUi = false, ColumnRight columnRight = ColumnRight.Update, ColumnRight foreignColumnRight = ColumnRight.Update, string filter = null)
        {
            _fieldID = fieldID;
            _format = format;
            _formatType = formatType;
            _selectionList = selectionList;
            _fieldType = type;
            _fieldMemberShip = memberShip;
            _disableUIFilterFunctionality = disableUIFilterFunctionality;
            Category = category;
            HiddenForUi = hiddenForUi;
            ColumnRight = columnRight;
            ForeignColumnRight = foreignColumnRight;
            FieldMemberShipExt = fieldmemberhipExt;
            Filter = filter;
        }
    }
}
