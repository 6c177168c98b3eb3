/*
 * Represents one entry of a selection list, with its ids and its short and long names. It also
 * keeps a selection flag that notifies bound views whenever the flag is assigned.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    public class SelectionListItem : INotifyPropertyChanged
    {
        #region Fields

        private bool _isSelected;

        #endregion

        #region Properties
        /// <summary>
        /// These id and name properties carry no change notification; only IsSelected does.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string LongName { get; set; }

        [DataMember]
        public int SelectionListID { get; set; }

        [DataMember]
        public string ShortName { get; set; }

        /// <summary>
        /// IsSelected has no DataMember attribute, unlike the id and name properties.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                // Raises PropertyChanged on every assignment, even when the value is unchanged.
                OnPropertyChanged();
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// IsSelected starts as false, and no change event is raised during construction.
        /// </summary>
        public SelectionListItem(int id, int selectionListID, string shortName, string longName)
        {
            ID = id;
            SelectionListID = selectionListID;
            ShortName = shortName;
            LongName = longName;
        }
        #endregion

        #region Methods
        #region ToString

        /// <summary>
        /// Shows the long name in lists and bound controls.
        /// </summary>
        public override string ToString()
        {
            return LongName;
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setter of IsSelected
        /// raises the event for "IsSelected".
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
