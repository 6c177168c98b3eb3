/*
 * Maps rows of the IMAGES table to XPO objects that carry two images stored in database image
 * columns. ImageValueConverter converts each of them to and from System.Drawing.Image.
 * SYMBOLBITMAP is read together with the row, while IMAGEDATA is delayed and fetched only when its
 * getter runs. SUPERID and TABLEID are plain integers, not associations, so XPO neither resolves
 * nor checks them. The class fills none of its audit fields itself.
 */
using System;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.Database {
    [Persistent("IMAGES")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class ImageItem : XPLiteObject {
        private int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue("ID", ref fID, value); }
        }

        private string fCREATEDBY;
        [Size(20)]
        public string CREATEDBY
        {
            get { return fCREATEDBY; }
            set { SetPropertyValue("CreatedBy", ref fCREATEDBY, value); }
        }

        private DateTime fDATECREATE;
        public DateTime DateCreate
        {
            get { return fDATECREATE; }
            set { SetPropertyValue("DateCreate", ref fDATECREATE, value); }
        }

        private string fMODIFIEDBY;
        [Size(20)]
        public string MODIFIEDBY
        {
            get { return fMODIFIEDBY; }
            set { SetPropertyValue("MODIFIEDBY", ref fMODIFIEDBY, value); }
        }

        private DateTime fDATEMODIFIED;
        public DateTime DATEMODIFIED
        {
            get { return fDATEMODIFIED; }
            set { SetPropertyValue("DATEMODIFIED", ref fDATEMODIFIED, value); }
        }

        private int fSUPERID;
        public int SUPERID
        {
            get { return fSUPERID; }
            set { SetPropertyValue("SUPERID", ref fSUPERID, value); }
        }

        private int fTABLEID;
        public int TABLEID
        {
            get { return fTABLEID; }
            set { SetPropertyValue("TABLEID", ref fTABLEID, value); }
        }

        private string fSYMBOL0;
        [Size(50)]
        public string SYMBOL0
        {
            get { return fSYMBOL0; }
            set { SetPropertyValue("SYMBOL0", ref fSYMBOL0, value); }
        }

        /// <summary>
        /// Converted by ImageValueConverter between the stored binary value and an Image whenever
        /// the row is loaded or saved.
        /// </summary>
        private System.Drawing.Image _SymbolBitmap;
        [DbType("image"), ValueConverter(typeof(ImageValueConverter))]
        public System.Drawing.Image SYMBOLBITMAP
        {
            get { return _SymbolBitmap; }
            set { SetPropertyValue("SYMBOLBITMAP", ref _SymbolBitmap, value); }
        }

        [DbType("image"), ValueConverter(typeof(ImageValueConverter)), Delayed]
        public Image IMAGEDATA
		{
            // Any exception thrown while the delayed value is loaded or converted is caught, and
            // the getter then returns null. A null result can therefore mean either no image or a
            // failed read.
            get { 
                    Image fIMAGEDATA = null;
                    try { fIMAGEDATA = GetDelayedPropertyValue<Image>("IMAGEDATA"); }
                    catch (Exception)
                    {
                    }

                  return fIMAGEDATA; }
            set { SetDelayedPropertyValue("IMAGEDATA", value); }
		}
        public ImageItem(Session session) : base(session) { }

        /// <summary>
        /// Binds the object to the static Session.DefaultSession. Use the other constructor to work
        /// in an explicit session.
        /// </summary>
        public ImageItem() : base(Session.DefaultSession) { }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }
	}
}
