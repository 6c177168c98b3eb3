using System;

namespace ValnoRo.ViewManager
{
    /// <summary>
    /// Result class for cobraview.Load(passport). Indicates if the loading was succeful, if there was an error or 
    /// if the mask name was already locked. In the latter case one can ignore the lock and continue.
    /// </summary>
    [Flags]
    public enum GardatraLoadResult
    {
        /// <summary>
        /// To make clear that this was an error see
        /// </summary>
        Error = 0,
                              
        /// <summary>
        /// Everything worked fine.
        /// </summary>
        Ok = 1,
        /// <summary>
        /// The UnderlyningMaskname is locked. This means that somebody else is editing this mask or sth else happend.
        /// Loads without setting th maskname === UnderlyningMaskname to readonly. So one can repair the mask, fill the
        /// UnderlyningMaskname if necessary, set if readonly and call Save(newpassport).
        /// </summary>
        Locked = 2
    };
}
