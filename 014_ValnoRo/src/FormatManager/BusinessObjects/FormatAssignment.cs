/*
 * XPO row in FORMAT_ASSIGNMENT that links a nullable configuration id to a user short name and an
 * integer type. The class is tagged for both the System and the Addresses database types.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.FormatManager.BusinessObjects
{
    [GardatraDatabase(GardatraDatabaseType.System), GardatraDatabase(GardatraDatabaseType.Addresses)]
    [Persistent("FORMAT_ASSIGNMENT")]
    public class FormatAssignment : XPLiteObject
    {
        public FormatAssignment(Session session) : base(session)
        {
        }

        #region properties

        /// <summary>
        /// Key(true) lets XPO generate Id on insert. Because there are no Persistent attributes,
        /// each column takes its property's name.
        /// </summary>
        [Key(true)]
        public int Id
        {
            get => _id;
            set => SetPropertyValue(nameof(Id), ref _id, value);
        }

        /// <summary>
        /// The id is nullable, so a row can exist without a configuration.
        /// </summary>
        public Guid? ConfigurationId
        {
            get => _configuration;
            set => SetPropertyValue(nameof(ConfigurationId), ref _configuration, value);
        }

        public string UserShortName
        {
            get => _userShortName;
            set => SetPropertyValue(nameof(UserShortName), ref _userShortName, value);
        }

        public int Type
        {
            get => _type;
            set => SetPropertyValue(nameof(Type), ref _type, value);
        }

        #endregion

        #region private members

        private int _id;
        private string _userShortName;
        private Guid? _configuration;
        private int _type;

        #endregion
    }
}
