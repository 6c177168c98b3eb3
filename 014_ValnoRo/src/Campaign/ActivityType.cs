/*
 * Persists the kinds an activity can have in AP_CM_ACTIVITY_TYPES, each with a name, timestamps
 * and an optional picture kept as raw bytes. The picture round-trips through SetImage, which
 * encodes an Image as BMP bytes, and GetImage, which rebuilds a Bitmap from those bytes.
 * Activities lists every Activity whose ActivityType is this one, and IsStandardType tells
 * built-in types apart by a fixed set of IDs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValnoRo.Database.Schema;
using ValnoRo.Utilities;
using DevExpress.Xpo;

namespace ValnoRo.Campaign
{
    [Persistent("AP_CM_ACTIVITY_TYPES")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class ActivityType : XPLiteObject
    {
        /// <summary>
        /// Shared by all instances; IsStandardType compares an instance's ID against these values,
        /// so built-in rows must carry exactly these IDs. Guid parsing ignores letter case, so the
        /// mixed case in one literal makes no difference.
        /// </summary>
        private static readonly List<Guid> standardGuids = new List<Guid>
                                  {
                                    new Guid("{D4955768-7A87-44B9-82AB-005DAED8764F}"),
                                    new Guid("{7FC346CA-D9DA-4052-BC71-BEDADEAE5300}"),
                                    new Guid("{81BE6D37-143A-43E5-9432-6D7926EFDE7C}"),
                                    new Guid("{D2FDEB38-EFEE-4Eb7-98C2-CA11E75260FF}"),
                                    new Guid("{4F94C741-1777-49A9-A685-BC45AFC1703B}"),
                                    new Guid("{84A17CED-EE52-46AD-A6E1-803A09177E24}")
                                  };

        public enum StandardTypes
        {
            EMail = 0,
            Phone = 1,
            Mail = 2,
            Fax = 3,
            Post = 4,
            Several = 5

        }

        private Guid _fActid;
        private DateTime _fDateCreate;
        private DateTime _fDateModified;
        private byte[] _fImageData; 
        private string _fName;

        [Key(true)]
        [Persistent("ACTID")]
        public Guid ID
        {
            get => _fActid;
            set => SetPropertyValue("ID", ref _fActid, value);
        }

        [Persistent("DATE_CREATE")]
        public DateTime DateCreate
        {
            get => _fDateCreate;
            set => SetPropertyValue("DateCreate", ref _fDateCreate, value);
        }

        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get => _fDateModified;
            set => SetPropertyValue("DateModified", ref _fDateModified, value);
        }

        /// <summary>
        /// Null means the type has no picture; otherwise the bytes written by SetImage.
        /// </summary>
        [Persistent("IMAGE_DATA")]
        [DbType("image")]
        public byte[] ImageData
        {
            get => _fImageData;
            set => SetPropertyValue("ImageData", ref _fImageData, value);
        }

        [Size(50)]
        [Persistent("NAME")]
        public string Name
        {
            get => _fName;
            set => SetPropertyValue("Name", ref _fName, value);
        }

        /// <summary>
        /// Pairs by name with Activity.ActivityType, so it holds the activities that reference this
        /// type.
        /// </summary>
        [Association("ActivityType-Activities")]
        public XPCollection<Activity> Activities => GetCollection<Activity>("Activities");

        public ActivityType(Session session) : base(session)
        {
        }

        /// <summary>
        /// Called only for newly created objects, so loaded rows keep their stored ID and
        /// DateCreate; a new type gets a random ID and therefore is never a standard type.
        /// </summary>
        public override void AfterConstruction()
        {
            ID = Guid.NewGuid();
            DateCreate = DateTime.Now;
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            DateModified = DateTime.Now;
            base.OnSaving();
        }

        public Image GetImage()
        {
            // The MemoryStream is left open because a Bitmap built from a stream needs that stream
            // for as long as the Bitmap exists; bytes that are not a readable image make the
            // Bitmap constructor throw.
            return ImageData == null ? null : new Bitmap(new MemoryStream(ImageData));
        }

        public void SetImage(Image image)
        {
            if (image == null)
            {
                ImageData = null;
            }
            else
            {
                MemoryStream stream = new MemoryStream();
                // Always encoded as BMP whatever the source format was, so ImageData holds
                // uncompressed bitmap bytes that GetImage reads back.
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                ImageData = stream.ToArray();
            }
        }

        /// <summary>
        /// Only the ID decides; name and picture play no part.
        /// </summary>
        public bool IsStandardType()
        {
            return standardGuids.Contains(ID);
        }        
    }
}
