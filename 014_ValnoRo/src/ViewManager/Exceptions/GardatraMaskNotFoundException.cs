/*
 * Thrown when a mask looked up by name is missing. The German message ("the cockpit named ...
 * could not be found") includes the name, and MaskName keeps the raw name for code to use.
 */
using System;

namespace ValnoRo.ViewManager.Exceptions
{
    public class GardatraMaskNotFoundException : Exception
    {
        #region Properties

        public string MaskName { get; }

        #endregion

        #region Constructors

        public GardatraMaskNotFoundException(string maskName) : base("Das Cockpit mit den Namen:'" + maskName + "' konnte nicht gefunden werden")
        {
            MaskName = maskName;
        }

        #endregion
    }
}
