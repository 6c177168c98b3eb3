/*
 * A name/value string pair marked Serializable; the parameterless constructor lets serializers
 * create it and then set both public properties.
 */
namespace ValnoRo.SingleLetter.Classes
{
    [System.Serializable]
    public class SerializableMappingDefinition
    {
        #region Propeerties
        public string LogicalName { get; set; }
        public string Value { get; set; }
        #endregion

        #region Ctor

        public SerializableMappingDefinition() { }
        public SerializableMappingDefinition(string logicalName, string value)
        {
            LogicalName = logicalName;
            Value = value;
        }
       #endregion
    }
}
