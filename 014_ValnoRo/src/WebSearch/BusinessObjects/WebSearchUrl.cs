/*
 * XPO persistent object for table SEARCHWEB_URLS in the Addresses database, linking an Address to
 * one provider's web URL.
 */
using System;
using ValnoRo.Database.Data;
using DevExpress.Xpo;

namespace ValnoRo.WebSearch.BusinessObjects
{
    [Persistent("SEARCHWEB_URLS"), GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class WebSearchUrl : XPLiteObject
    {
        private Guid _ID;
        private Address _Address;
        private string _ProviderName;
        private string _WebUrl;

        public WebSearchUrl(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// XPO generates the Guid key when the object is first saved.
        /// </summary>
        [Key(AutoGenerate = true), Persistent("ID")]
        public Guid ID
        {
            get => _ID;
            set => SetPropertyValue("ID", ref _ID, value);
        }

        /// <summary>
        /// One end of the "Address-WebSearchUrls" association. XPO pairs it with the collection on
        /// Address that carries the same association name.
        /// </summary>
        [Association("Address-WebSearchUrls")]
        public Address Address
        {
            get => _Address;
            set => SetPropertyValue("Address", ref _Address, value);
        }

        /// <summary>
        /// Unique index over ProviderName together with Address. Each address can hold at most one
        /// URL per provider name, so a duplicate fails when saved.
        /// </summary>
        [Indexed("Address", Unique = true), Size(100)]
        public string ProviderName
        {
            get => _ProviderName;
            set => SetPropertyValue("ProviderName", ref _ProviderName, value);
        }

        /// <summary>
        /// nvarchar(max) removes the column length limit, so long URLs fit.
        /// </summary>
        [DbType("nvarchar(max)")]
        public string WebUrl
        {
            get => _WebUrl;
            set => SetPropertyValue("WebUrl", ref _WebUrl, value);
        }
    }
}
