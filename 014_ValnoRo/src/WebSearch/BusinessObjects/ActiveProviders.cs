/*
 * XPO persistent object for table SEARCHWEB_ACTIVEPROVIDERS in the Addresses database. It stores a
 * provider caption and whether auto-search is on for that provider.
 */
using DevExpress.Xpo;

namespace ValnoRo.WebSearch.BusinessObjects
{
    [Persistent("SEARCHWEB_ACTIVEPROVIDERS"), GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class ActiveProviders : XPLiteObject
    {
        int fProvider_ID;
        string fProviderCaption;
        bool fAutosearchActive;
        /// <summary>
        /// AutoGenerate lets the database assign Provider_ID when the object is saved.
        /// </summary>
        [Key(AutoGenerate = true), Persistent("Provider_ID")]
        public int Provider_ID
        {
            get => fProvider_ID;
            // SetPropertyValue stores the value and lets XPO track the change. The name string
            // must match the property name.
            set => SetPropertyValue("Provider_ID", ref fProvider_ID, value);
        }

        [Persistent("ProviderCaption"), Size(50)]
        public string ProviderCaption
        {
            get => fProviderCaption;
            set => SetPropertyValue("ProviderCaption", ref fProviderCaption, value);
        }

        [Persistent("AutosearchActive")]
        public bool AutosearchActive
        {
            get => fAutosearchActive;
            set => SetPropertyValue("AutosearchActive", ref fAutosearchActive, value);
        }

        public ActiveProviders(Session session) : base(session) { }
        /// <summary>
        /// Without a session argument, the object binds to XPO's Session.DefaultSession.
        /// </summary>
        public ActiveProviders() : base(Session.DefaultSession) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
