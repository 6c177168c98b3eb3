using System;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Serializable holder of a template field value and its type; a null Value means no value.
    /// </summary>
    [Serializable]
    public class TemplateDetailValue
    {
        #region Constructors
        public TemplateDetailValue()
        {
        }

        /// <param name="dataType"></param>
        /// <param name="value"></param>
        public TemplateDetailValue(Type dataType, object value)
        {
            DataType = dataType;
            Value = value;
        }
        #endregion

        #region Public Properties
        public Type DataType { get; set; }
        public object Value { get; set; }
        public bool HasValue => Value != null;
        #endregion

        #region overrides
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            string ret = string.Empty;

            // A null value yields an empty string rather than null, so callers can show it
            // directly.
            if (Value != null)
            {
                ret = Value.ToString();
            }

            return ret;
        }
        #endregion
    }
}
