/*
 * Adds data layer lookups that also take the effective classes, beside the factory strategy's
 * connection string and dictionary forms.
 */
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.UnitOfWorkManagement
{
    public interface IThreadSafeFactoryStrategy : IFactoryStrategy
    {
        IDataLayer GetDataLayer(string connectionString, XPDictionary dic, IEnumerable<XPClassInfo> effectiveClasses);

        IDataLayer GetNewDataLayer(string connectionString, XPDictionary dic, IEnumerable<XPClassInfo> effectiveClasses);
    }
}
