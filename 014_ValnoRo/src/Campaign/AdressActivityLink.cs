/*
 * Maps rows of the AP_CM_ACTIVITY_ADR_INFO_LINKS table to XPO objects, each holding a caption, a
 * link and a reference to its owning AdressActivity. Every setter goes through SetPropertyValue,
 * so XPO sees each change and can track it for saving.
 */
using ValnoRo.Database;
using DevExpress.Xpo;
using System;

namespace ValnoRo.Campaign
{
    [Persistent("AP_CM_ACTIVITY_ADR_INFO_LINKS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class AdressActivityLink : XPLiteObject
    {
        private Guid _fID;
        /// <summary>
        /// Key(true) lets XPO generate the Guid key itself when a new object is saved.
        /// </summary>
        [Key(true)]
        public Guid ID
        {
            get
            {
                return _fID;
            }
            set
            {
                SetPropertyValue("ID", ref _fID, value);
            }
        }


        private string _fCaption;
        [Persistent("CAPTION")]
        [DbType("nvarchar(max)")]
        public string Caption
        {
            get
            {
                return _fCaption;
            }
            set
            {
                SetPropertyValue("Caption", ref _fCaption, value);
            }
        }

        private string _fLink;
        /// <summary>
        /// The LINK column is limited to 255 characters, while CAPTION is stored as nvarchar(max)
        /// with no length limit.
        /// </summary>
        [Persistent("LINK")]
        [Size(255)]
        public string Link
        {
            get
            {
                return _fLink;
            }
            set
            {
                SetPropertyValue("Link", ref _fLink, value);
            }
        }

        private AdressActivity _activity;
        /// <summary>
        /// The association name must match the one on the other end of the relation; the referenced
        /// object's key is stored in the RAID column.
        /// </summary>
        [Association("AdressActivity-Links")]
        [Persistent("RAID")]
        public AdressActivity AdressActivity
        {
            get
            {
                return _activity;
            }
            set
            {
                SetPropertyValue("AdressActivity", ref _activity, value);
            }
        }



        /// <summary>
        /// XPO uses this Session constructor both to create new instances and to load existing
        /// ones.
        /// </summary>
        public AdressActivityLink(Session session)
            : base(session)
        { }

    }
}
