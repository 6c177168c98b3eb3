/*
 * Carries a single named value, with a caption, a table name and field membership information, for
 * exchanging record fields between processes. PropertyName and PropertyValue raise PropertyChanged
 * when they are set, so bound views update.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    public class DynamicDataProperty : INotifyPropertyChanged
    {
        #region Fields

        private string _propertyName;
        private object _propertyValue;
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties

        [DataMember]
        public string Caption { get; set; }

        [DataMember]
        public bool IsTitle { get; set; }

        [DataMember]
        public string PropertyName
        {
            get { return _propertyName; }
            // Notifies every time the property is set, even when the new value equals the old one.
            set
            {
                _propertyName = value;
                if (PropertyChanged != null)
                {
                    NotifyPropertyChanged("PropertyName");
                }
            }
        }

        [DataMember]
        public object PropertyValue
        {
            get { return _propertyValue; }
            set
            {
                _propertyValue = value;
                if (PropertyChanged != null)
                {
                    NotifyPropertyChanged("PropertyValue");
                }
            }
        }

        /// <summary>Gets or sets logical name of the table.</summary>
        /// <value>The name of the table.</value>
        [DataMember]
        public string TableName { get; set; }

        [DataMember]
        public GardatraFieldMembershipExt FieldMemberShipExt { get; set; }

        #endregion

        #region Constructors

        public DynamicDataProperty() { }

        /// <summary>
        /// Assigns the backing fields directly, so construction raises no change events.
        /// </summary>
        public DynamicDataProperty(string propertyName, object propertyValue)
        {
            _propertyName = propertyName;
            _propertyValue = propertyValue;
        }

        #endregion

        #region methods

        /// <summary>
        /// Public, so outside code can also raise a change notification for any property name it
        /// passes.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Falls back to PropertyName when no caption is set.
        /// </summary>
        public override string ToString()
        {
            return Caption ?? PropertyName;
        }

        #endregion
    }
}
