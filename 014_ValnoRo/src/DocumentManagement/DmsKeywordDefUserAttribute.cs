/*
 * Keyword definition whose value comes from a user attribute, stored only by the attribute's name.
 * On first read, the attribute object is resolved by name from the user management service and
 * cached. Name shows its caption, or an empty string.
 */
using ValnoRo.UserManagement;
using DevExpress.Xpo;
using System.Linq;

namespace ValnoRo.DocumentManagement
{
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class DmsKeywordDefUserAttribute : DmsKeywordDef
    {
        #region xpo properties



        private string _UserAttributeName;
        public string UserAttributeName
        {
            get
            {
                return _UserAttributeName;
            }
            set
            {
                SetPropertyValue(nameof(UserAttributeName), ref _UserAttributeName, value);
            }
        }
        #endregion
        #region normal properties
        public override string Name
        {
            get
            {
                // Returns an empty string rather than null when the attribute cannot be found.
                if (UserAttribute == null)
                {
                    return "";
                }
                return UserAttribute.Caption;
            }
        }

        private IUserAttribute _UserAttribute;
        [NonPersistent]
        public IUserAttribute UserAttribute
        {
            get
            {
                if (_UserAttribute == null)
                {
                    // Searches every attribute returned by the resolved IUserManagement for an
                    // exact name match; the first match is kept, so later reads skip the lookup.
                    _UserAttribute = GardatraMain.Container.ResolveType<IUserManagement>().GetAllUserAttributes().Where(usa => usa.Name == UserAttributeName).FirstOrDefault();
                }
                // When nothing matched, the cache stays null, so each later read repeats the
                // lookup and logs again.
                if (_UserAttribute == null)
                {
                    GardatraMain.Logger.Debug("AD UserAttribute '" + UserAttributeName + "' not found UserAttributes ");
                }
                return _UserAttribute;
            }
        }
        #endregion

        public DmsKeywordDefUserAttribute(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            this.DmsKeywordType = DmsKeywordType.UserAttribute;
            base.AfterConstruction();
        }
    }
}
