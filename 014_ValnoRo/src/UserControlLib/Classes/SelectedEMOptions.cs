/*
 * Holds layout options that are edited in a property grid and persisted as XML: sizing, minimum
 * and maximum size, tab-order behaviour and a first field picked from a list. The first field is a
 * FieldList whose choices come from the static FielList through FieldListConverter, and whose
 * display text is looked up with the static TableName. The choice list stays empty until FielList
 * is filled. LoadFromString and SaveToString move options to and from an XML string with
 * XmlSerializer, and SelectedEMOptionsContacts hides the sizing options and copies them to and
 * from a plain SelectedEMOptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using ValnoRo.Database.Interfaces;
using ValnoRo.Utilities;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.Properties;

namespace ValnoRo.UserControlLib.Classes
{
    [Serializable]
    public class SelectedEMOptions
    {
        /// <summary>
        /// The Localized attributes name resource keys for the grid's category, label and
        /// description text.
        /// </summary>
        [LocalizedCategory("Category_Common")]
        [LocalizedDisplayName("EMIsSizable_DisplayName")]
        [LocalizedDescription("EMIsSizable_Description")]
        public bool IsSizable { get; set; }

        [LocalizedCategory("Category_Common")]
        [LocalizedDisplayName("UseMinMax_DisplayName")]
        [LocalizedDescription("UseMinMax_Description")]
        public bool UseMinMaxSize { get; set; }

        [LocalizedCategory("Category_Common")]
        [LocalizedDisplayName("MaxSize_DisplayName")]
        [LocalizedDescription("MaxSize_Description")]
        public Size SelectedMaxSize { get; set; }

        [LocalizedCategory("Category_Common")]
        [LocalizedDisplayName("MinSize_DisplayName")]
        [LocalizedDescription("MinSize_Description")]
        public Size SelectedMinSize { get; set; }

        /// <summary>
        /// The converter makes the grid offer only the entries of FielList for this property.
        /// </summary>
        [LocalizedCategory("Category_Common")]
        [LocalizedDisplayName("FirstField_DisplayName")]
        [TypeConverter(typeof(FieldListConverter))]
        public FieldList FirstField { get; set; }

        #region local informationen

        /// <summary>
        /// Static, so one table name is shared by every instance and every FieldList lookup in the
        /// process. XmlSerializer skips static fields, so it is not saved with the options.
        /// </summary>
        public static String TableName;

        /// <summary>
        /// Wraps a field or control name. Equality and hashing go by Value, while ordering and
        /// display go by the resolved display text.
        /// </summary>
        public class FieldList : IComparable<FieldList>
        {
            #region Properties

            /// <summary>
            /// das <see cref="FieldInfo.PropertyName"/> wert eines <see cref="FieldInfo"/>-Objekts aus der Metadaten
            /// </summary>
            public String Value { get; set; }

            #endregion

            #region IComparable Members

            /// <summary>
            /// Compares to.
            /// </summary>
            /// <param name="other">The other.</param>
            /// <returns>
            /// 	<list type="bullet">
            /// 		<item>	
            /// 			<description>Less than zero: <c>This</c> is less than the other parameter</description>
            /// 		</item>
            /// 		<item>
            /// 			<description>Zero: This is equal to <c>other</c></description>
            /// 		</item>
            /// 		<item>
            /// 			<description>Greater than zero: This is greater than <c>other</c></description>
            /// 		</item>
            /// 	</list>
            /// </returns>
            public int CompareTo(FieldList other)
            {
                // A null other sorts first, so this instance counts as greater.
                if (other == null) return 1;

                // Ordering is ordinal on the display text, not on Value, so entries compare by the
                // resource or schema names shown to the user.
                return string.Compare(ToString(), other.ToString(), StringComparison.Ordinal);
            }

            #endregion

            #region Overrides

            public override String ToString()
            {
                // Fixed control names map straight to resource text without touching the schema;
                // for example, Value "UcLogList" returns Resources.UcLogList.
                switch (Value)
                {
                    case "UcOpportunityAddress":
                        return Resources.UcOpportunityAddress_Text;
                    case "UcOpportunityName":
                        return Resources.UcOpportunityName_Text;
                    case "UcOpportunityNote":
                        return Resources.UcOpportunityNote_Text;
                    case "UcOpportunityProjectStart":
                        return Resources.UcOpportunityProjectStart_Text;
                    case "UcProductList":
                        return Resources.UcProductList;
                    case "UcLogList":
                        return Resources.UcLogList;
                    case "UcOpportunityReason":
                        return Resources.UcOpportunityReason_Text;
                    case "UcOpportunityState":
                        return Resources.UcOpportunityState_Text;
                    case "UcOpportunityButtonPrint":
                        return Resources.UcOpportunityButtonPrint_Text;
                    case "UcOpportunityButtonCreateAppointment":
                        return Resources.UcOpportunityButtonCreateAppointment_Text;
                    case "UcOpportunityPhase":
                        return Resources.UcOpportunityPhase_Text;
                    case "UcOpportunityEditor":
                        return Resources.UcOpportunityEditor_Text;
                    case "UcOpportunityClosingDate":
                        return Resources.UcOpportunityClosingDate_Text;
                    case "UcOpportunityIncludingForecast":
                        return Resources.UcOpportunityIncludingForecast_Text;
                    case "UcOpportunityClosingDatePlaned":
                        return Resources.UcOpportunityClosingDatePlaned_Text;
                    case "UcOpportunityDateCreate":
                        return Resources.UcOpportunityDateCreate_Text;
                    case "UcOpportunityVolumePlaned":
                        return Resources.UcOpportunityVolumePlaned_Text;
                    case "UcOpportunityPriority":
                        return Resources.UcOpportunityPriority_Text;
                    case "UcOpportunityLeadSource":
                        return Resources.UcOpportunityLeadSource_Text;
                    case "UcOpportunityVolumeExpected":
                        return Resources.UcOpportunityVolumeExpected_Text;
                    case "UcOpportunityLeadState":
                        return Resources.UcOpportunityLeadState_Text;
                    case "UcOpportunityProbability":
                        return Resources.UcOpportunityProbability_Text;
                    case "UcPictureChooser":
                        return Resources.UcPictureChooser_Text;
                    case "UcProductChooser":
                        return Resources.UcProductChooser_Text;
                    case "UcPriceCalculation":
                        return Resources.UcPriceCalculation_Text;
                }

                // Any other Value is looked up in the schema for the static TableName with a comma
                // put in front, so "Street" is searched as ",Street". The schema is resolved from
                // the container on each call, and without a match the raw Value is shown.
                var fieldInfo = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetFieldByName(TableName, "," + Value);
                return (fieldInfo == null ? Value : fieldInfo.DisplayName);
            }
            #region Overrides of Object

            /// <summary>
            /// Returns a hash code for this instance.
            /// </summary>
            /// <returns>
            /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
            /// </returns>
            public override int GetHashCode()
            {
                // Hashes by Value, in line with Equals, and uses the object's own hash when Value
                // is null.
                return (Value != null ? Value.GetHashCode() : base.GetHashCode());
            }

            /// <summary>
            /// Determines whether the specified <see cref="T:System.Object"/> is equal to this instance.
            /// </summary>
            /// <param name="obj">The <see cref="T:System.Object"/> to compare with this instance.</param>
            /// <returns>
            /// 	<c>true</c> if the specified <see cref="T:System.Object"/> is equal to this instance; otherwise, <c>false</c>.
            /// </returns>
            public override bool Equals(object obj)
            {
                // Any FieldList whose Value text matches ordinally is equal; other types fall back
                // to reference equality.
                if (obj is FieldList)
                    return (obj as FieldList).Value == Value;

                return base.Equals(obj);
            }
            #endregion



            #endregion
        }


        /// <summary>
        /// Makes the property grid show a drop-down of FielList entries and turns the chosen text
        /// back into one of them.
        /// </summary>
        public class FieldListConverter : TypeConverter
        {
            #region Overrides

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Exclusive means the user can only pick from the list and cannot type a free value.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The static list is read on each call, so entries added to FielList appear on the
                // next call.
                return new StandardValuesCollection(FielList);
            }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                if (sourceType == typeof(String))
                    return true;

                if (sourceType == typeof(FieldList))
                    return true;

                return base.CanConvertFrom(context, sourceType);
            }

            /// <summary>
            /// A string is matched against each entry's Value, and the first entry with exactly
            /// that text is returned. A string without a match, like any other input, goes to the
            /// base converter, and a FieldList is turned into its Value string.
            /// </summary>
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is String)
                {
                    foreach (var actualValue in FielList)
                        if (actualValue.Value == (String)value)
                            return actualValue;
                }
                else if (value is FieldList)
                    return (value as FieldList).Value;
                return base.ConvertFrom(context, culture, value);
            }

            #endregion
        }

        /// <summary>
        /// Static list of choices shared by every instance and by FieldListConverter; XmlSerializer
        /// skips it, so it is not saved with the options.
        /// </summary>
        public static List<FieldList> FielList = new List<FieldList>();

        #endregion



        [LocalizedCategory("Category_Common")]
        [LocalizedDisplayName("TabOrderBehaviour_DisplayName")]
        public LayoutTabOrderBehaviour TabOrderBehaviour { get; set; }

        #region Constructor

        public SelectedEMOptions() { }

        #endregion

        #region XML Persistence

        /// <summary>
        /// Returns a new object read from the XML text and leaves this instance unchanged; static
        /// data such as TableName and FielList is not restored.
        /// </summary>
        public SelectedEMOptions LoadFromString(String xmlString)
        {
            var serializer = new XmlSerializer(typeof(SelectedEMOptions));
            StringReader sreader = null;
            sreader = new StringReader(xmlString);
            var filterStruc = (SelectedEMOptions)serializer.Deserialize(sreader);
            sreader.Close();

            return filterStruc;
        }

        public String SaveToString()
        {
            // Writes the instance's public read-write properties, including FirstField with its
            // Value.
            var serializer = new XmlSerializer(typeof(SelectedEMOptions));
            using (var stringWriter = new StringWriter())
            {
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }
        }

        #endregion
    }

    /// <summary>
    /// Grid variant without the sizing options. Each one is redeclared with new and
    /// Browsable(false), so it is hidden from the grid and has its own storage apart from the base
    /// property.
    /// </summary>
    public class SelectedEMOptionsContacts : SelectedEMOptions
    {
        [Browsable(false)]
        public new bool IsSizable { get; set; }

        [Browsable(false)]
        public new Size SelectedMaxSize { get; set; }

        [Browsable(false)]
        public new Size SelectedMinSize { get; set; }

        [Browsable(false)]
        public new bool UseMinMaxSize { get; set; }

        public SelectedEMOptionsContacts() { }

        /// <summary>
        /// Copies the hidden values, together with the inherited FirstField and TabOrderBehaviour,
        /// into a new plain SelectedEMOptions; FirstField is passed as the same object, not a copy.
        /// </summary>
        public SelectedEMOptions GetBase()
        {
            return new SelectedEMOptions
            {
                IsSizable = IsSizable,
                FirstField = FirstField,
                SelectedMaxSize = SelectedMaxSize,
                SelectedMinSize = SelectedMinSize,
                UseMinMaxSize = UseMinMaxSize,
                TabOrderBehaviour = TabOrderBehaviour 
            };
        }

        /// <summary>
        /// Reads the source through its base-typed properties and writes this class's hidden ones,
        /// so the base storage of the new object keeps default sizing values.
        /// </summary>
        public SelectedEMOptionsContacts(SelectedEMOptions selectedEmOptions)
        {
            IsSizable = selectedEmOptions.IsSizable;
            FirstField = selectedEmOptions.FirstField;
            SelectedMaxSize = selectedEmOptions.SelectedMaxSize;
            SelectedMinSize = selectedEmOptions.SelectedMinSize;
            UseMinMaxSize = selectedEmOptions.UseMinMaxSize;
            TabOrderBehaviour = selectedEmOptions.TabOrderBehaviour;
        }
    }
}
