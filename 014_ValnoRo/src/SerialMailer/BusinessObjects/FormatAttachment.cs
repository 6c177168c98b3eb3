using System;
using System.Drawing;
using ValnoRo.SerialMailer.Interfaces;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace ValnoRo.SerialMailer.BusinessObjects
{
	/// <summary>
	/// Klasse zur Darstellung aller Attachments eines Formats.
	/// </summary>
	[Persistent("SERIALMAIL_FORMAT_ATTACHMENT")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class FormatAttachment : XPLiteObject, IAttachment
	{
		/// <summary>
		/// The Stream bytes go to an image column. Size is worked out from them, not stored.
		/// </summary>
		private Guid _ID;
		private Format _Format;
		private byte[] _Stream;
		private string _Name;
		private string _Extension;
        private bool _embedded;
        private AttachmentType _attachmentType;
	    private string _attachmentParameter;
        private string _fileNameFormat;

		/// <summary>
		/// Primärschlüssel.
		/// </summary>
		[Key(true), Persistent("ATTACHMENT_PK")]
		public Guid ID { get { return _ID; } set { SetPropertyValue<Guid>("ID", ref _ID, value); } }

		/// <summary>
		/// Größe des Attachments inkl. der Metaeinheit.
		/// </summary>
		[NonPersistent]
		public string Size
		{
			get
			{
                // Attachments without stored bytes give "0 Byte". All others report the measured
                // size of Stream.
                if (_Stream == null)
                    return "0 Byte";

			    // Units step up at 1024, so 1023 bytes gives "1023 Byte" and 1024 gives "1.00 KB".
			    if (_Stream.Length < 1024)
				{
					return String.Format("{0} Byte", _Stream.Length);
				}
				else if (_Stream.Length < 1024 * 1024)
				{
					double x = _Stream.Length / 1024.0;
					// "{0:F}" prints two decimals in the current culture, e.g. 1536 bytes gives
					// "1.50 KB".
					return String.Format("{0:F} KB", x);
				}
				else
				{
					// Binary megabytes: 3,145,728 bytes gives "3.00 MB".
					double x = _Stream.Length / (1024.0 * 1024.0);
					return String.Format("{0:F} MB", x);
				}
			}
		}

		/// <summary>
		/// Format, welches dieses Attachment enthält.
		/// </summary>
		[Association("Format-Attachments"), Aggregated, Persistent("FORMAT_FK")]
		public Format Format { get { return _Format; } set { SetPropertyValue("Format", ref _Format, value); } }

		/// <summary>
		/// Dateisteam des Attachments.
		/// </summary>
		[Persistent("STREAM"), DbType("image")]
		public byte[] Stream { get { return _Stream; } set { SetPropertyValue("Stream", ref _Stream, value); } }
		
		/// <summary>
		/// Name mit ohne Extension des Attachments.
		/// </summary>
		[Persistent("NAME"), Size(255)]
		public string Name { get { return _Name; } set { SetPropertyValue("Name", ref _Name, value); } }

		/// <summary>
		/// Extension des Attachments.
		/// </summary>
		[Persistent("EXTENSION"), Size(255)]
		public string Extension { get { return _Extension; } set { SetPropertyValue("Extension", ref _Extension, value); } }

        /// <summary>
        /// If the stream of the attachment should be embedded in xml files. use this only, if embedded images are required in the mail body.
        /// </summary>
        [Persistent("EMBEDDED")]
        public bool Embedded { get { return _embedded; } set { SetPropertyValue("Embedded", ref _embedded, value); } }


        /// <summary>
        /// The type of the attachment
        /// </summary>
        [Persistent("ATTACHMENTTYPE"), DbType("int")]
        public AttachmentType AttachmentType { get { return _attachmentType; } set { SetPropertyValue("AttachmentType", ref _attachmentType, value); } }

        /// <summary>
        /// A (if necessary url), which will be used to dynamically create an attachment
        /// </summary>
        [Persistent("ATTACHMENTPARAMETER"), DbType("nvarchar(max)")]
        public string AttachmentParameter { get { return _attachmentParameter; } set { SetPropertyValue("AttachmentParameter", ref _attachmentParameter, value); } }

        /// <summary>
        /// The Name for a the File, format like : "Document-{rownr:yyMMdd-hhmmss}" or in case of numbers "{x:title}-{cRowNr}"
        /// </summary>
        [Persistent("FILENAMEFORMAT"), Size(255)]
        public string FileNameFormat { get => _fileNameFormat;
            // Stored up to 255 characters. Placeholders in braces are left for the code that names
            // the files.
            set => SetPropertyValue(nameof(FileNameFormat),ref _fileNameFormat, value); }


        /// <summary>
		/// Konstruktor XPLiteObject.
		/// </summary>
		public FormatAttachment(Session session) : base(session) { }

		/// <summary>
		/// IAttachment Member
		/// </summary>
		void IAttachment.Save()
		{
			// Hands the interface call to XPO's own Save for this object.
			this.Save();
		}

		/// <summary>
		/// IAttachment Member
		/// </summary>
		void IAttachment.Delete()
		{
			// Hands the interface call to XPO's own Delete for this object.
			this.Delete();
		}
	}
}
