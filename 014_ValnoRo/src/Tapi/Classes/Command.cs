using System;
using ValnoRo.Tapi.Enums;
using ValnoRo.Tapi.Interfaces.BL;
using Gardatra.TAPIBL.Classes.Actions;

namespace ValnoRo.Tapi.Classes
{
    /// <summary>
    /// Command, das z.B. einen Anruf durchführt, wenn auf eine Telefonnummer geklickt wird.
    /// </summary>
    public class Command : Base
    {
        /// <summary>
        /// Die Adresse, auf die sich die Kommandio beziehen.
        /// </summary>
        public int AdressId { get; set; }

        /// <summary>
        /// Die Aktion die von diesem Command ausgeführt werden soll.
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Parameter für die Action.
        /// </summary>
        public object Param { get; set; }

        /// <summary>
        /// Ist angegeben, dann muss auch <see cref="AdressId"/> gefüllt sein
        /// </summary>
        public Guid? AdressActivityId { get; set; }

        /// <summary>
        /// Erstellt ein Command, das die angegebennen Aktion ausführt
        /// </summary>
        /// <param name="action">Name der auszuführenden Aktion (z.B. DIAL, DROP, HOLD)</param>
        /// <param name="param">Parameter, der für die Aktion benötigt wird</param>
        public Command(string action, object param)
        {
            Action = action;
            Param = param;
        }

        /// <summary>
        /// Erstellt ein Command, das die angegebennen Aktion ausführt
        /// </summary>
        /// <param name="action">Name der auszuführenden Aktion (z.B. DIAL, DROP, HOLD)</param>
        /// <param name="param">Parameter, der für die Aktion benötigt wird</param>
        /// <param name="adressId">ID der Adresse, auf den sich die Action bezieht</param>
        public Command(string action, object param, int adressId)
        {
            AdressId = adressId;
            Action = action;
            Param = param;
        }

        /// <summary>
        /// Erstellt ein Command, das die angegebenen Aktion ausführt
        /// </summary>
        /// <param name="action">Name der auszuführenden Aktion (z.B. DIAL, DROP, HOLD)</param>
        /// <param name="param">Parameter, der für die Aktion benötigt wird</param>
        /// <param name="adressId">ID der Adresse, auf den sich die Action bezieht</param>
        /// <param name="adressActivityID">ID der <see cref="AP_ADRESSACTIVITY"/> zu der eine Gesprächsnotiz angelegt werden soll</param>
        public Command(string action, object param, int adressId, Guid adressActivityID)
        {
            AdressId = adressId;
            Action = action;
            Param = param;
            AdressActivityId = adressActivityID;
        }

        public override string Info()
        {
            return string.Format("{0}, Action:{1}\t{2}", base.Info(), Action, Param);
        }

        /// <summary>
        /// Hilfmehtode zum prüfen, ob <see cref="Param"/> einen Wert enthält
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected virtual string CheckForNumber(object value)
        {
            // An int becomes its decimal text, a string passes through, and anything else, such as
            // UPDATE's object[], gives an empty string.
            string retVal = string.Empty;
            if (value is int)
            {
                retVal = Convert.ToInt32(value).ToString();
            }
            else if (value is string)
            {
                retVal = value as string;
            }
            return retVal;
        }

        /// <summary>
        /// Safe-Version des setzens von COM-Objekten auf Null damit nicht zu überflüssigem Ereignisfeueren führt.
        /// </summary>
        /// <param name="com"></param>
        protected virtual void SafeReleaseCom(object com)
        {
            // Only runtime COM wrappers are released; null and ordinary managed objects are
            // ignored.
            if (com != null && System.Runtime.InteropServices.Marshal.IsComObject(com))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(com);
        }

        #region ICommand implementation

        /// <summary>
        /// Führt das Command aus und gibt True zurück, wenn es erfolgreich ausgeführt werden konnte.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public override bool Execute()
        {
            // Without an action nothing is resolved or sent.
            if (string.IsNullOrEmpty(Action))
                return false;

            // BACKGROUNDPROC succeeds without resolving the controller. Matching uses ToUpper, so
            // action names are case-insensitive.
            if (Action.ToUpper() == "BACKGROUNDPROC")
                return true;

            string param = CheckForNumber(Param);

            // Resolved before the switch, so an unknown action also needs a registered
            // ITapiController before it returns false.
            var controller = GardatraMain.Container.ResolveType<ITapiController>();

            switch (Action.ToUpper())
            {
                //Update()
                //Adressettelefone im Index aktualisieren
                case "UPDATE":

                    //die Anzahl der Parameter ist immer drei
                    var parmas = Param as object[];
                    // Anything other than exactly three elements fails without calling the
                    // controller.
                    if (parmas == null || parmas.Length != 3)
                        return false;

                    // A null element becomes 0. A non-null element that is not an int throws
                    // InvalidCastException.
                    var lidAdress = parmas[0] == null ? 0 : (int)parmas[0];
                    var lidPhone = parmas[1] == null ? 0 : (int)parmas[1];
                    var sNrmTelephoneNumber = parmas[2] == null ? string.Empty : parmas[2] as string;
                    // Param is replaced by its text form, e.g. {12, 3, "x"} becomes "'12, 3, x'",
                    // so Info() shows the values. A second Execute then finds no object[] and
                    // returns false.
                    Param = string.Format("'{0}, {1}, {2}'", lidAdress, lidPhone, sNrmTelephoneNumber);

                    return controller.UpdatePhoneIndex(lidAdress, lidPhone, sNrmTelephoneNumber);
                //ANSWER()
                //Führt einen Pickup für einen eingehenden Ruf durch
                case "ANSWER":
                case "PICKUP":
                    return controller.Transmit.Invoke(new CommandAction(param, CallAction.Pickup));
                //Hold() , Unhold() , HoldUnhold() , Switch()
                //Hold Verwaltung
                case "SWITCH":
                case "HOLDUNHOLD":
                case "UNHOLD":
                case "HOLD":
                    return controller.Transmit.Invoke(new CommandAction(param, CallAction.HoldUnhold));
                //Dial() (make call)
                //Führt einen Anruf durch
                case "DIAL":
                    // DIAL is the only action that passes AdressId and AdressActivityId on.
                    return controller.Transmit.Invoke(new CommandAction(param, AdressId, AdressActivityId));
                //Drop()
                // Legt auflegen
                case "DROP":
                    return controller.Transmit.Invoke(new CommandAction(param, CallAction.Drop));
                // Löscht den Phoneindex und aktualisiert einmal den Index komple
                case "REORGANISE":
                case "REORGANIZE":
                case "REBUILDPHONEINDEX":
                    return controller.ReorganizePhoneIndex(); // liste neugenerieren
            }

            return false;
        }

        #endregion
    }
}
