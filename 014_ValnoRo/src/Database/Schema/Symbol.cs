/*
 * Persists one entry of SYMBOLLIST with its key, a parent id, a text label and the symbol image,
 * stored both as raw bytes and as a Bitmap through ImageValueConverter. The display Name is not a
 * column. It is derived whenever SYMBOL0 is set, and setting Name writes through to SYMBOL0.
 */
using System.Drawing;
using ValnoRo.Database.Data;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using System;

namespace ValnoRo.Database.Schema
{
    [Persistent("SYMBOLLIST")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Symbol : DynamicClass
    {
        private int _fID;
        [Key(true)]
        public int ID
        {
            get { return _fID; }
            set { base.SetPropertyValue(nameof(ID), ref _fID, value); }
        }

        private int _fSuperid;
        public int SUPERID
        {
            get { return _fSuperid; }
            set { base.SetPropertyValue(nameof(SUPERID), ref _fSuperid, value); }
        }

        private string _name;

        /// <summary>
        /// The backing field is only updated by the SYMBOL0 setter, so the value read here can
        /// differ from what was assigned.
        /// </summary>
        [NonPersistent]
        public string Name
        {
            get
            {
                return _name;
            }
            set { SYMBOL0 = value; }
        }

        private string _fSymbol0;
        [Size(255)]
        [Persistent("SYMBOL0")]
        public string SYMBOL0
        {
            get { return _fSymbol0; }
            set
            {
                base.SetPropertyValue(nameof(SYMBOL0), ref _fSymbol0, value);
                // Labels starting with "ZZ " are replaced for display: "ZZ Arrow" gives Name
                // "DontShow". "AB", being shorter than three characters, and null are copied
                // unchanged.
                if (value != null && value.Length >= 3 && value.Substring(0, 3).Equals("ZZ "))
                    _name = "DontShow";
                else
                    _name = value;
            }
        }

        private byte[] _fBitmap;
        public byte[] SYMBOLBITMAP
        {
            get { return _fBitmap; }
            set { base.SetPropertyValue(nameof(SYMBOLBITMAP), ref _fBitmap, value); }
        }

        private System.Drawing.Bitmap _fFullSymbol;
        /// <summary>
        /// The converter turns the Bitmap into a storable value and back again.
        /// </summary>
        [ValueConverter(typeof(ImageValueConverter))]
        public Bitmap FullSymbol
        {
            get { return _fFullSymbol; }
            set { base.SetPropertyValue(nameof(FullSymbol), ref _fFullSymbol, value); }
        }

        public Symbol(Session session) : base(session)
        {
        }
    }
}
