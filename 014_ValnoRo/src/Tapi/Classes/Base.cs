using System;
using ValnoRo.Tapi.Interfaces.BL;

namespace ValnoRo.Tapi.Classes
{
    /// <summary>
    /// Basisklasse die alle gemeinsamen Funktionalitäten für <see cref="ICommand"/> zur Verfügung stellt.
    /// </summary>
    public abstract class Base : ICommand
    {
        /// <summary>
        /// Der Typ des Comands ist immer TAPIBL.ACTION
        /// </summary>
        public virtual string Type => "TAPIBL.ACTION";

        /// <summary>
        /// Erstellt eine Instanz eines <see cref="Base"/>-Commands
        /// </summary>
        protected Base()
        {
            // Commands fire by default; callers must clear Raise explicitly.
            Raise = true;
        }

        #region ICommand implementation

        /// <summary>
        /// Gibt an, ob das Command ausgelöst werden soll; standardmäßig 'True'
        /// </summary>
        public bool Raise { get; set; }

        /// <summary>
        /// Uses local time. The month has no leading zero and the time uses dots, so 9:05:03 prints
        /// as 09.05.03.
        /// </summary>
        public virtual string Info()
        {
            return string.Format("Message:'{0:dd.M.yy HH.mm.ss}', Type:'{1}' ,Owner:'{2}'",
                DateTime.Now, Type, ToString());
        }

        /// <summary>
        /// Führt das Command aus
        /// </summary>
        public abstract bool Execute();

        #endregion
    }
}
