/*
 * Keyword definition for the built-in system keywords, whose display name is derived only from
 * DmsKeywordType. Nothing sets the type when one is created here, so whoever creates one must
 * assign it.
 */
using ValnoRo.Database.Schema;
using DevExpress.Xpo;

namespace ValnoRo.DocumentManagement
{
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class DmsKeywordDefMiscellaneous : DmsKeywordDef
    {
        #region normal properties

        /// <summary>
        /// Maps each of thirteen system keyword types to a localized resource string, so the text
        /// follows the resource culture. Any other type falls to a fixed literal, including
        /// FieldValue, FixText, DynamicText and UserAttribute, which the sibling classes use.
        /// Example: DmsKeywordType.Project returns Properties.Resources.Projekt, while FieldValue
        /// returns the fallback.
        /// </summary>
        public static string GetDisplayName(DmsKeywordType type)
        {
            switch (type)
            {
                case DmsKeywordType.gardatraLink:
                    return Properties.Resources.Datensatzlink;
                case DmsKeywordType.DatabaseFileName:
                    return Properties.Resources.DatenbankADLName;
                case DmsKeywordType.DocumentFieldName:
                    return Properties.Resources.DokumentenFeldname;
                case DmsKeywordType.DocumentType:
                    return Properties.Resources.Dokumentenart;
                case DmsKeywordType.Mandator:
                    return Properties.Resources.Mandant;
                case DmsKeywordType.Project:
                    return Properties.Resources.Projekt;
                case DmsKeywordType.UserGroups:
                    return Properties.Resources.Benutzergruppen;
                case DmsKeywordType.UserGroupsShortName:
                    return Properties.Resources.UserGroupsShortName;
                case DmsKeywordType.UserName:
                    return Properties.Resources.UserName;
                case DmsKeywordType.UserShortName:
                    return Properties.Resources.UserShortName;
                case DmsKeywordType.Date:
                    return Properties.Resources.Date;
                case DmsKeywordType.UserGroupsOnlyKeyword:
                    return Properties.Resources.UserGroupsOnlyKeyword;
                case DmsKeywordType.UserGroupsShortNameOnlyKeyword:
                    return Properties.Resources.UserGroupsShortNameOnlyKeyword;
                default:
                    return "Unkown";
            }
        }
        #endregion

        public override string Name
        {
            get
            {
                // Reads the current type on each call, so changing DmsKeywordType changes the
                // name.
                return GetDisplayName(DmsKeywordType);
            }
        }
        public DmsKeywordDefMiscellaneous(Session session)
            : base(session)
        {
        }


    }
}
