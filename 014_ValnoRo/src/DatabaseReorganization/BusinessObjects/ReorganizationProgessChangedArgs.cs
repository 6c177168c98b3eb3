/*
 * Event arguments that report a reorganization module's progress status and an optional result;
 * deriving from CancelEventArgs gives handlers a Cancel flag. The properties are fixed at
 * construction, and the two-argument constructor chains with a null result.
 */
using System.ComponentModel;
using ValnoRo.DatabaseReorganization.Interfaces;

namespace ValnoRo.DatabaseReorganization.BusinessObjects
{
    public class ReorganizationProgessChangedArgs : CancelEventArgs
    {
        #region Constructors

        public ReorganizationProgessChangedArgs(IDatabaseReorganization module, ProgressStatus status) : this(module, status, null){}

        public ReorganizationProgessChangedArgs(IDatabaseReorganization module, ProgressStatus status, ReorganizationResult result)
        {
            Module = module;
            Status = status;
            Result = result;
        }

        #endregion 

        #region Properties

        public IDatabaseReorganization Module { get; private set; }

        public ProgressStatus Status { get; private set; }

        public ReorganizationResult Result { get; private set; }

        #endregion
    }
}
