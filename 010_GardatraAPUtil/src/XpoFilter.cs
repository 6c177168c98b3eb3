using System.Runtime.InteropServices;
using Gardatra.APUtil.Interfaces;
using ValnoRo.Filters.Interfaces;
using ValnoRo.Utilities;

namespace Gardatra.APUtil
{
    /// <summary>
    /// A user filter as the native client reads it: its caption, its criteria as an SQL where
    /// clause, and its id.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7F801031-4796-4448-B5B5-6C758D21651F")]
    public class XpoFilter : IXpoFilter
    {
        private readonly IFilter _filter;

        public XpoFilter(IFilter filter)
        {
            _filter = filter;
        }

        public string Name => _filter.Caption;

        public string SqlStatement => FilterCriteriaToSQLConverter.GetSQLSyntax(_filter.FilterCriteria);

        public int Id => _filter.ID;
    }
}
