/*
 * Holds an XPO key that pairs an address and a keyword, persisted as SUPERID and KEYWORDID, and a
 * settings scope enum.
 */
namespace ValnoRo.Database
{
    using System.Data.Common;

    using DevExpress.Xpo;

    public struct KeywordKey
    {
        [Persistent("SUPERID"), DevExpress.Xpo.Association(@"Address-KeywordLinks"), NoForeignKey]
        public ValnoRo.Database.Data.Address Address;

        [Persistent("KEYWORDID"), DevExpress.Xpo.Association(@"Keyword-KeywordLinks"), NoForeignKey]
        public Keyword Keyword;
    }

    public enum SettingsScope
    {
        None,
        User,
        Database
    }

}
