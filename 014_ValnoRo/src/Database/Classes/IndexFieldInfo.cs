/*
 * Pairs a schema FieldInfo with a sort-direction flag for one field of an index. Both values sit
 * in private fields behind plain get/set properties, so they can be changed after construction. No
 * null check is made, so a null FieldInfo is stored as given.
 */
using ValnoRo.Database.Schema;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Describes a field of an index and its sort direction.
    /// </summary>
    public class IndexFieldInfo
    {
        #region fields
        private FieldInfo _fieldInfo;
        private bool _descendingDirection;
        #endregion

        #region constructs
        public IndexFieldInfo(FieldInfo fieldInfo, bool descendingDirection)
        {
            FieldInfo = fieldInfo;
            DescendingDirection = descendingDirection;
        }
        /// <summary>
        /// Ascending is the default here: this overload stores false, the same as calling the other
        /// constructor with false.
        /// </summary>
        public IndexFieldInfo(FieldInfo fieldInfo)
        {
            FieldInfo = fieldInfo;
            DescendingDirection = false;
        }
        #endregion

        #region properties
        public FieldInfo FieldInfo
        {
            get { return _fieldInfo; }
            set { _fieldInfo = value; }
        }
        public bool DescendingDirection
        {
            get { return _descendingDirection; }
            set { _descendingDirection = value; }
        }
        #endregion
    }
}
