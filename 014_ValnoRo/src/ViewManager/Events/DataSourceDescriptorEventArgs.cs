/*
 * Event data naming which descriptor property a change concerns. The value is set once in the
 * constructor and is read-only afterwards.
 */
using System;

namespace ValnoRo.ViewManager.Events
{
    public class DataSourceDescriptorEventArgs : EventArgs
    {
        #region Properties

        public DescriptorPropertyType PropertyType { get; }
        #endregion

        #region Constructors

        public DataSourceDescriptorEventArgs(DescriptorPropertyType propertyType)
        {
            PropertyType = propertyType;
        }
        #endregion
    }
}
