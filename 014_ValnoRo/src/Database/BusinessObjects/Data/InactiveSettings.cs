/*
 * Holds one flag per feature scope that marks the feature as inactive, and an indexer that turns
 * an InactiveScope into the matching flag. The address subclass adds three more scopes. Its
 * indexer checks those scopes first and passes every other scope to the base indexer, and its
 * summary check combines its own flags with the base result. SavingArgs is a separate
 * event-argument type that carries an error code and a field name.
 */
#region
using System;
using ValnoRo.Utilities;
using ValnoRo;
using DevExpress.Xpo;
#endregion

namespace ValnoRo.Database.BusinessObjects.Data
{
    public class InactiveSettings : Serializer<InactiveSettings>
    {
        /// <summary>
        /// Maps each scope to its flag. A scope with no case here falls through to default and
        /// yields false, so OutgoingCall on a plain InactiveSettings reads as not inactive. It is
        /// virtual so that subclasses can add scopes.
        /// </summary>
        public virtual bool this[InactiveScope scope]
        {
            get
            {
                switch(scope)
                {
                    case InactiveScope.SendMail:
                        return this.SendMailInactive;
                    case InactiveScope.SendSerialMail:
                        return this.SerialMailsInactive;
                    case InactiveScope.SingleLetter:
                        return this.SingleLetterInactive;
                    case InactiveScope.SerialLetter:
                        return this.SerialLetterInactive;
                    case InactiveScope.Query:
                        return this.QueryInactive;
                    case InactiveScope.Export:
                        return this.ExportInactive;
                    case InactiveScope.Campagne:
                        return this.CampagneInactive;
                    default:
                        return false;
                }
            }
        }

        public string TableName { get; set; }

        public bool SendMailInactive { get; set; }

        public bool SerialMailsInactive { get; set; }

        public bool SingleLetterInactive { get; set; }

        public bool SerialLetterInactive { get; set; }

        public bool QueryInactive { get; set; }

        public bool ExportInactive { get; set; }

        public bool CampagneInactive { get; set; }

        /// <summary>
        /// Returns true as soon as any one of the seven flags is true. It is false only when every
        /// flag is false, so it reports whether at least one scope is switched off.
        /// </summary>
        public virtual bool AreAnySettingsActive()
        {
            return
                this.SendMailInactive || 
                this.SerialMailsInactive || 
                this.SingleLetterInactive || 
                this.SerialLetterInactive || 
                this.QueryInactive || 
                this.ExportInactive ||
                this.CampagneInactive;
        }
    }
    
    public class InactiveSettingsAddresses : InactiveSettings
    {
        /// <summary>
        /// For scopes other than the three address ones, the base indexer decides. For example,
        /// Export still resolves to ExportInactive, and an unknown scope still yields false.
        /// </summary>
        public override bool this[InactiveScope scope]
        {
            get
            {
                switch(scope)
                {
                    case InactiveScope.OutgoingCall:
                        return this.OutgoingCallsInactive;
                    case InactiveScope.CallerList:
                        return this.CallerListInactive;
                    case InactiveScope.WelcomeScreenBirthdays:
                        return this.WelcomeScreenBirthdaysInactive;
                    default:
                        return base[scope];
                }
            }
        }

        public bool CallerListInactive { get; set; }

        public bool OutgoingCallsInactive { get; set; }

        public bool WelcomeScreenBirthdaysInactive { get; set; }

        /// <summary>
        /// Because of short-circuiting, the base check only runs when all three address flags are
        /// false. The result is true if any of the ten flags is set.
        /// </summary>
        public override bool AreAnySettingsActive()
        {
            return this.CallerListInactive || 
                   this.OutgoingCallsInactive ||
                   this.WelcomeScreenBirthdaysInactive ||
                   base.AreAnySettingsActive();
        }
    }

    public class SavingArgs : EventArgs
    {
        public SavingArgs()
        {
            // Defaults to code 0 and an empty string rather than null, so handlers can read
            // FieldName without a null check.
            this.ErrorCode = 0;
            this.FieldName = string.Empty;
        }

        public int ErrorCode { get; set; }

        public string FieldName { get; set; }
    }
}
