/*
 * Flags; Default is 7, meaning Access, Assign and fixed-signature instantiation, without value 8.
 */
using System;

namespace ValnoRo.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = 7,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }
}
