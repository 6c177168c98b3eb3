/*
 * Groups one module's individual results under an overall Status. Neither constructor sets Status,
 * so it stays at its enum default until assigned, and Results keeps the sequence exactly as given.
 */
using System.Collections.Generic;

using ValnoRo.DatabaseReorganization.Interfaces;

namespace ValnoRo.DatabaseReorganization.BusinessObjects
{
    public class ReorganizationResults
    {
        #region Constructors

        public ReorganizationResults()
        {
            
        }

        public ReorganizationResults(IDatabaseReorganization module, IEnumerable<ReorganizationResult> results)
        {
            Module = module;
            Results = results;
        }

        #endregion

        #region Properties

        public IDatabaseReorganization Module { get; set; }

        public IEnumerable<ReorganizationResult> Results { get; set; }

        public ResultStatus Status { get; set; }
        #endregion
    }
}
