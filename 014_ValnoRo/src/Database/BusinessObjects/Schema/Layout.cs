/*
 * Stores named grid layouts in the AP_LAYOUTS table through XPO. Each row ties a layout definition
 * string to a view name and a grid id, and can carry an icon image, a description and a scope
 * text. The class implements IDXDataErrorInfo, so DevExpress editors bound to it show an
 * information hint when the name is empty.
 */
using System.Drawing;
using ValnoRo.Layout.Interfaces;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraEditors.DXErrorProvider;

namespace ValnoRo.Database.BusinessObjects.Schema
{
    [Persistent("AP_LAYOUTS"), GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Layout : XPLiteObject, IDXDataErrorInfo, ILayout
    {
        #region PRIVATE_fields
        int _fID;
        string _fName;
        string _fViewname;
        string _fGridID;
        string _fLayout;
        Image _fIcon;

        string _fDescription;
        string _fScope;

        #endregion

        public Layout(Session session)
            : base(session)
        {
        }

        #region Properties

        [Key(true), Persistent("ID")]
        public int ID
        {
            get { return _fID; }
            set
            {
                SetPropertyValue("ID", ref _fID, value);
            }
        }

        [Persistent("NAME")]
        [DbType("nvarchar(255)")]
        public string Name
        {
            get { return _fName; }
            set
            {
                SetPropertyValue("Name", ref _fName, value);
            }
        }

        [Persistent("VIEWNAME")]
        [DbType("nvarchar(255)")]
        public string ViewName
        {
            get { return _fViewname; }
            set { SetPropertyValue("ViewName", ref _fViewname, value); }
        }

        [Persistent("GRID_ID")]
        [DbType("nvarchar(255)")]
        public string GridId
        {
            get { return _fGridID; }
            set
            {
                SetPropertyValue("GridId", ref _fGridID, value);
            }
        }

        /// <summary>
        /// nvarchar(max) lets the stored layout text be of any length. The 255-character view and
        /// grid columns would not hold it.
        /// </summary>
        [Persistent("LAYOUT_DEFINITION")]
        [DbType("nvarchar(max)")]
        public string LayoutDefinition
        {
            get { return _fLayout; }
            set
            {
                SetPropertyValue("LayoutDefinition", ref _fLayout, value);
            }
        }

        /// <summary>
        /// ImageValueConverter turns the Image into the value stored in the image column and back
        /// again when the row is loaded.
        /// </summary>
        [Persistent("ICON")]
        [DbType("image")]
        [ValueConverter(typeof(ImageValueConverter))]
        public Image Image
        {
            get { return _fIcon; }
            set { SetPropertyValue("Icon", ref _fIcon, value); }
        }

        #region Import/Export
        
        [Persistent("DESCRIPTION")]
        [DbType("nvarchar(max)")]
        public string Description
        {
            get { return _fDescription; }
            set
            {
                SetPropertyValue("Description", ref _fDescription, value);
            }
        }

        [Persistent("SCOPE")]
        [DbType("nvarchar(max)")]
        public string Scope
        {
            get { return _fScope; }
            set
            {
                SetPropertyValue("Scope", ref _fScope, value);
            }
        }

        #endregion

        #endregion
        #region IDXDataErrorInfo Implementation

        /// <summary>
        /// Reports no object-level error and leaves info unchanged, so only property-level checks
        /// apply.
        /// </summary>
        public void GetError(ErrorInfo info)
        {

        }

        /// <summary>
        /// Only Name is validated. A null or empty name sets a German prompt asking for a name,
        /// with ErrorType.Information, so editors show it as a hint rather than an error. Every
        /// other property, and a filled-in name, leaves info untouched.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            if (propertyName == "Name" && string.IsNullOrEmpty(this.Name))
            {
                info.ErrorText = "Bitte geben Sie einen Namen ein";
                info.ErrorType = ErrorType.Information;
            }
        }

        #endregion
    }
}
