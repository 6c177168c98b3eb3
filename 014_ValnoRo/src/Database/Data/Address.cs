using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using ValnoRo.Campaign;
using ValnoRo.Database.Attributes;
using ValnoRo.Database.Schema;
using ValnoRo.Opportunity;
using ValnoRo.PersonalData.BusinesObjects;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.WebSearch.BusinessObjects;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace ValnoRo.Database.Data
{
    [Persistent("ADDRESSES")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Address : DynamicClass
    {
        #region Constructors

        public Address(Session session)
            : base(session)
        {
        }

        #endregion

        #region Non Persistent

        [NonPersistent]
        internal class FieldIndex
        {
            internal int Index { get; set; }

            internal string FieldName { get; set; }
        }

        #endregion

        #region Persistent fields

        int fID;

        [Association("Address-Opportunity")]
        [MemberDesignTimeVisibility(false)]
        public XPCollection<ValnoRo.Opportunity.Opportunity> Opportunities
        {
            // The string given to GetCollection must equal the property name, and the association
            // name must match the one on the related class, so a rename has to keep all three in
            // step.
            get { return GetCollection<ValnoRo.Opportunity.Opportunity>("Opportunities"); }
        }

        #endregion

        #region Persistent Properties

        /// <summary>
        /// Key(true) has XPO generate the key on save, so callers do not assign ID, and an unsaved
        /// address still holds the int default of 0.
        /// </summary>
        [Key(true)]
        public int ID
        {
            get { return fID; }
            set { SetPropertyValue("ID", ref fID, value); }
        }

        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public Guid AddressGuid
        {
            get
            {
                // The GUID column is read by name, and a null or any non-Guid value gives
                // Guid.Empty instead of failing the cast.
                object GUIDVal = GetMemberValue("GUID");

                return GUIDVal is Guid ? (Guid)GUIDVal : Guid.Empty;

            }
            set { SetMemberValue("GUID", value); }
        }

        #region for DynamicReports

        [Association("Address-AdressActivities")]
        [MemberDesignTimeVisibility(false)]
        public XPCollection<AdressActivity> Activities
        {
            get { return GetCollection<AdressActivity>("Activities"); }
        }

        #endregion

        #region for DynamicReports

        /// <summary>
        /// Aggregated makes XPO treat these link objects as owned by the address, so they are
        /// deleted together with it.
        /// </summary>
        [Association("Link-Address")]
        [Aggregated]
        [MemberDesignTimeVisibility(false)]
        public XPCollection<OpportunityAddressLink> OpportunitiesAddressLinks
        {
            get { return GetCollection<OpportunityAddressLink>("OpportunitiesAddressLinks"); }
        }

        #endregion

        #region for DynamicReports

        [Association("Address-KeywordLinks")]
        [MemberDesignTimeVisibility(false)]
        public XPCollection<KeywordLink> KeywordLinks
        {
            get
            {
                var links = GetCollection<KeywordLink>("KeywordLinks");
                // The sort is rebuilt only when it is not a single sort on Key.Keyword.Name. A
                // matching sort left by an earlier read is kept as is, whatever its direction.
                if (links.Sorting.Count != 1 || links.Sorting[0].PropertyName != "Key.Keyword.Name")
                {
                    links.Sorting.Clear();
                    links.Sorting.Add(new SortProperty("Key.Keyword.Name", SortingDirection.Ascending));
                }
                return links;
            }
        }

        #endregion

        #region For Hierarchy

        [Association("Adress-SourceAdressLinks")]
        [MemberDesignTimeVisibility(false)]
        public XPCollection<AddressLink> LinksSource
        {
            get { return GetCollection<AddressLink>("LinksSource"); }
        }

        #endregion

        #region For Hierarchy

        [Association("Adress-DestinationAdressLinks")]
        [MemberDesignTimeVisibility(false)]
        public XPCollection<AddressLink> LinksDestination
        {
            get { return GetCollection<AddressLink>("LinksDestination"); }
        }

        #endregion

        #region for BlackList

        [Association("Address-BlockingHistory")]
        [Aggregated]
        public XPCollection<PersonalDataBlockingHistory> BlockingHistory
        {
            get { return GetCollection<PersonalDataBlockingHistory>("BlockingHistory"); }
        }

        #endregion

        #region WebSearch

        [Association("Address-WebSearchUrls")]
        [MemberDesignTimeVisibility(false)]
        public XPCollection<WebSearchUrl> WebSerachUrls
        {
            get { return GetCollection<WebSearchUrl>("WebSerachUrls"); }
        }

        #endregion

        #endregion

        #region Persistent Class Members

        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public string Caption
        {
            get
            {
                // The caption is built on the first read and then reused, and only this getter
                // assigns the field, so a later change of DisplayName is not reflected here.
                if (_Caption == null)
                    _Caption = GetCaption(false);

                return _Caption;
            }
        }

        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public string CaptionFull
        {
            get
            {
                if (_CaptionFull == null)
                    _CaptionFull = GetCaption(true);

                return _CaptionFull;
            }
        }

        #endregion

        #region Private Field
        private const int INT_FieldCountOfCaption = 4;

        [NonPersistent]
        private string _Caption;

        [NonPersistent]
        private string _CaptionFull;

        private static string _AddressDisplaySql;
        #endregion

        #region Static Members

        public static string GetAddressDisplaySql()
        {
            // SampleData could be asked for the Address caption in every state of software.
            // If possible does not want to change this part of system and not working on a logic, enter this part if there is not even the TableInfo ADRESSES.
            if (TableInfo.Addresses == null)
                return _AddressDisplaySql;

            // Four regex passes run after adjacent placeholders "><" have been split by a space.
            // Leading literal text is quoted and followed by " + ", text between placeholders
            // becomes " + '...' + ", trailing text is appended as " + '...'", and each "<,NAME>"
            // becomes ISNULL([ADDRESSES].[NAME],''). For example, "<,NAME1><,CITY>" yields
            // ISNULL([ADDRESSES].[NAME1],'') + ' ' + ISNULL([ADDRESSES].[CITY],''). ISNULL keeps
            // one empty column from turning the whole concatenation into NULL.
            var s = Regex.Replace(TableInfo.Addresses.DisplayFormat.Replace("><", "> <"), "(^[^§|^<]+)",
                match => "'" + match.Value + "' + ");

            s = Regex.Replace(s, ">([^§|^<]+)<", match => "> + '" + match.Groups[1].Value + "' + <");

            s = Regex.Replace(s, "([^>]+)$", match => " + '" + match.Value + "'");

            s = Regex.Replace(s, @"<,([^§|^>]+)>",
                match => @"ISNULL([ADDRESSES].[" + match.Groups[1].Value + @"],'')");

            return s;
        }

        #region Address Caption builder

        /// <summary>
        /// Build caption string from the display name. Return address caption or error message.
        /// </summary>
        /// <param name="fullCaption"></param>
        /// <returns>Address caption string</returns>
        private string GetCaption(bool fullCaption)
        {
            try
            {
                // A null DisplayName yields an empty caption. An exception while reading it is
                // logged and replaced by a fixed error text rather than passed to the caller.
                var displayName = this.GetMemberValue("DisplayName");
                return displayName == null ? string.Empty : displayName.ToString();
            }
            catch (Exception exception)
            {
                GardatraMain.Logger.Error(this, exception);
                return "Error Adress caption";
            }
        }

        #endregion

        #endregion

        public static void SetAddressDisplayFormat(string AddressDisplayFormat)
        {
        }

        private static void DbClosedEvent(object sender, UnitOfWorkClosedEventArgs e)
        {
            // The handler removes itself on its first call, so one subscription fires at most
            // once.
            GardatraMain.UnitOfWorkProvider.UnitOfWorkClosed -= DbClosedEvent;
        }

        public AddressRecordHierarchyType GetAddressRecordHierarchyType()
        {
            var addressRecordHierarchyType = AddressRecordHierarchyType.None;

            // ISFOREIGN is read only if the class has such a member, so addresses without that
            // column simply get no foreign flag.
            if (ClassInfo.FindMember("ISFOREIGN") != null && Convert.ToBoolean(GetMemberValue("ISFOREIGN")))
            {
                addressRecordHierarchyType |= AddressRecordHierarchyType.IsForeignGroup;
            }

            // Convert.ToInt32 turns a null MAINID into 0, which makes the record a single address.
            // With a nonzero MAINID, a MAINSUBMARK of exactly "H" (case-sensitive) means a main
            // address and anything else a sub address. For example, ISFOREIGN true, MAINID 7 and
            // MAINSUBMARK "H" give IsForeignGroup | MainAddress.
            if (Convert.ToInt32(GetMemberValue("MAINID")) != 0)
            {
                if ((GetMemberValue("MAINSUBMARK") as string) == "H")
                    addressRecordHierarchyType |= AddressRecordHierarchyType.MainAddress;
                else
                    addressRecordHierarchyType |= AddressRecordHierarchyType.SubAddress;
            }
            else
                addressRecordHierarchyType |= AddressRecordHierarchyType.SingleAddress;

            return addressRecordHierarchyType;
        }
    }
}
