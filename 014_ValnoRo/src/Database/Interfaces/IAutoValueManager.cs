namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Database.BusinessObjects.Schema;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Schema;

    /// <summary>
    /// Fills automatic, default and counter values into a dynamic record.
    /// </summary>
    public interface IAutoValueManager
    {
        void ResolveAutoValues(DynamicClass record);

        void ResolveDefaultValues(DynamicClass record);

        /// <summary>
        /// ignoreOptions selects which kinds of value are skipped.
        /// </summary>
        void ResolveDefaultValues(DynamicClass record, IgnoreDynamicClassOptions ignoreOptions);

        /// <summary>
        /// The bool result reports whether counter fields were resolved.
        /// </summary>
        bool ResolveCounterFields(DynamicClass record, IgnoreDynamicClassOptions ignoreOptions);

        bool ResolveCounterFields(DynamicClass record);

        string ResolveValue(DynamicClass record, FieldInfo field, string fieldVal);

        string ResolveSequenceField(FieldInfo field);

        /// <summary>
        /// calculateMinutes defaults to false.
        /// </summary>
        string ResolveDateTimeField(string fieldVal, bool calculateMinutes = false);

        string DefaultContactGroup { get; }

        string DefaultContactType { get; }

        int StandardMandantorProject { get; }
    }
}
