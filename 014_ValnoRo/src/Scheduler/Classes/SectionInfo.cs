/*
 * Describes one section by long and short name, type, path and write permission, for ISectionInfo.
 * All values arrive through the constructor, and the setters allow later changes. ToString gives
 * the text shown for the section: the long name for most types, a fixed German label for
 * TimeControlled, and an empty string for any other value.
 */
namespace ValnoRo.Scheduler.Classes
{
    public class SectionInfo : ISectionInfo
    {
        #region Eigenschaften

        private string _SectionLongName = string.Empty;
        public string SectionLongName
        {
            get { return _SectionLongName; }
            set { _SectionLongName = value; }
        }

        private string _SectionShortName = string.Empty;
        public string SectionShortName
        {
            get { return _SectionShortName; }
            set { _SectionShortName = value; }
        }

        private SectionTypes _Sectiontype;
        public SectionTypes Sectiontype
        {
            get { return _Sectiontype; }
            set { _Sectiontype = value; }
        }

        private string _Sectionpath = string.Empty;
        public string Sectionpath
        {
            get { return _Sectionpath; }
            set { _Sectionpath = value; }
        }



        private bool _WritePermission;
        public bool WritePermission
        {
            get { return _WritePermission; }
            set { _WritePermission = value; }
        }


        #endregion

        #region Konstruktoren

        /// <summary>
        /// No argument is checked, so a null name or path replaces the empty-string default of its
        /// field.
        /// </summary>
        public SectionInfo(string sectionLongName, string sectionShortName, SectionTypes sectionType, string sectionPath, bool writePermission)
        {
                _SectionLongName = sectionLongName;
                _SectionShortName = sectionShortName;
                _Sectiontype = sectionType;
                _Sectionpath = sectionPath;
                _WritePermission = writePermission;
        }
        #endregion

        public override string ToString()
        {
            // User, Group, System and All show the long name. TimeControlled ignores it and always
            // shows the fixed label, so renaming such a section does not change its displayed
            // text.
            switch (_Sectiontype)
            {
                case SectionTypes.User:
                    return _SectionLongName;

                case SectionTypes.Group:
                    return _SectionLongName;

                case SectionTypes.TimeControlled:
                    return "Automatisierte Formate";

                case SectionTypes.System:
                    return _SectionLongName;

                case SectionTypes.All:
                    return _SectionLongName;

                // Reached only by an enum value outside the listed cases, such as a number cast to
                // SectionTypes.
                default:
                    return string.Empty;
            }
        }
    }

}
