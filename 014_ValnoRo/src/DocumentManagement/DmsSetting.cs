/*
 * Persists settings as rows of provider name, property name and value in table DMS_SETTINGS, so
 * each row holds one named value for one provider. Names are limited to 255 characters, while the
 * value column is unbounded text. A new row gets its Guid key in AfterConstruction, and saving
 * adds nothing beyond the base behaviour.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.DocumentManagement
{
    [Persistent("DMS_SETTINGS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class DmsSetting : XPLiteObject
    {
        #region xpo properties

        private Guid _ID;
        [Key(AutoGenerate = true), Persistent("ID")]
        public Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                SetPropertyValue(nameof(ID), ref _ID, value);
            }
        }


        private string _ProviderName;
        [Persistent("ProviderName"), Size(255)]
        public string ProviderName
        {
            get
            {
                return _ProviderName;
            }
            set
            {
                SetPropertyValue(nameof(ProviderName), ref _ProviderName, value);
            }
        }


        private string _PropertyName;
        [Persistent("PropertyName"), Size(255)]
        public string PropertyName
        {
            get
            {
                return _PropertyName;
            }
            set
            {
                SetPropertyValue(nameof(PropertyName), ref _PropertyName, value);
            }
        }


        private string _PropertyValue;
        [Persistent("PropertyValue"), DbType("nvarchar(max)")]
        public string PropertyValue
        {
            get
            {
                return _PropertyValue;
            }
            set
            {
                SetPropertyValue(nameof(PropertyValue), ref _PropertyValue, value);
            }
        }


        #endregion

        /// <summary>
        /// Initializes a new instance of the DmsSetting class.
        /// </summary>
        public DmsSetting(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            // Assigned through the property so the key is tracked as a change of the new object.
            ID = Guid.NewGuid();
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            base.OnSaving();
        }
    }
}
