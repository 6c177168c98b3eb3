/*
 * Maps one file attached to an appointment onto a database row through XPO. The row holds a Guid
 * key, a foreign key to the owning Appointments record, the raw bytes, a name and an extension.
 * Every persistent setter goes through SetPropertyValue so the session registers the change, while
 * Hidden lives only on the instance.
 */
using System;
using DevExpress.Xpo;
using ValnoRo.Scheduler.Interfaces;

namespace ValnoRo.Scheduler.BusinessObjects
{
    [GardatraDatabase(GardatraDatabaseType.Appointment)]
    public class AppointmentAttachment : XPLiteObject, ISchedulerEntryAttachment
    {
        private Guid _id;

        /// <summary>
        /// With Key(true) XPO generates the Guid itself when a new attachment is first saved.
        /// </summary>
        [Key(true)]
        [Persistent("ID")]
        public Guid ID
        {
            get { return _id; }
            set { SetPropertyValue<Guid>("ID", ref _id, value); }
        }

        private Appointments _appointment;
        /// <summary>
        /// The appointment owns its attachments (Aggregated on its collection), so deleting an
        /// attachment leaves the appointment.
        /// </summary>
        [Association("Appointment-Attachment")]
        [Persistent("APPOINTMENTS_FK")]
        public Appointments Appointment
        {
            get { return _appointment; }
            set { SetPropertyValue<Appointments>("Appointment", ref _appointment, value); }
        }


        private byte[] _stream;
        /// <summary>
        /// The column type is image, so the whole byte array is kept in one column.
        /// </summary>
        [Persistent("STREAM")]
        [DbType("image")]
        public byte[] Stream
        {
            get { return _stream; }
            set { SetPropertyValue<byte[]>("Stream", ref _stream, value); }
        }

        private string _name;

        [Persistent("NAME")]
        [Size(255)]
        public string Name
        {
            get { return _name; }
            set { SetPropertyValue<string>("Name", ref _name, value); }
        }

        private string _extension;

        [Persistent("EXTENSION")]
        [Size(255)]
        public string Extension
        {
            get { return _extension; }
            set { SetPropertyValue<string>("Extension", ref _extension, value); }
        }

        /// <summary>
        /// Not mapped to a column, so the flag is false again whenever the attachment is loaded
        /// afresh.
        /// </summary>
        [NonPersistent]
        public bool Hidden { get; set; }

        /// <summary>
        /// XPO creates and loads instances through this Session constructor.
        /// </summary>
        public AppointmentAttachment(Session session)
            : base(session)
        {
        }
    }

}
