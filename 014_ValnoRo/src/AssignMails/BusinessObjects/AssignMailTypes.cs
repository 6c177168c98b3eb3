/*
 * Defines data objects for mail assignment: the result of assigning a mail, a selectable import
 * format, and a mail template built from a received format. The data-contract attributes mark
 * which properties take part in serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValnoRo.SerialMailer.Interfaces;

namespace ValnoRo.AssignMails.BusinessObjects
{
    [DataContract]
    public class MailAssignReturn
    {
        [DataMember]
        public string TaskDetailTable { get; set; }
        [DataMember]
        public int TaskDetailId { get; set; }
        [DataMember]
        public int ContactId { get; set; }
        [DataMember]
        public string DetailDocumentField { get; set; }
        [DataMember]
        public string DescriptionMessage { get; set; }
    }

    public class MailImportFormatInfo
    {
        /// <summary>
        /// Description of mail import format.
        /// </summary>
        public string Caption { get; set; }

        public string Key { get; set; }

        public string Membership { get; set; }

        public bool IsGroup { get; set; }

        public override string ToString()
        {
            return Caption;
        }
    }
}

namespace ValnoRo.AssignMails.BusinessObjects
{
    [Serializable]
    [DataContract]
    public class OutlookTemplateObject
    {
        /// <summary>
        /// Takes Body and Attachments from the received format. A null format throws
        /// NullReferenceException here.
        /// </summary>
        public OutlookTemplateObject(IReceivedFormat format)
        {
            Body = format.Body;
            AttachmentLinkList = format.Attachments;
        }
        [DataMember]
        public string Body { get; set; }
        [DataMember]
        public List<string> AttachmentLinkList { get; set; }
    }
}
