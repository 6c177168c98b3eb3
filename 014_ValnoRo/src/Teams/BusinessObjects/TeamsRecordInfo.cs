using System.Collections.Generic;
using ValnoRo.Database.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ValnoRo.Teams.BusinessObjects
{
    /// <summary>
    /// Hält alle Informationen die für die Darstellung einer Datensatzinformation in der TeamsBusinessApp erforderlich sind
    /// </summary>
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
    public class TeamsRecordInfo
    {
        private string _transferTarget;
        private string _transferTargetCountry;

        /// <summary>
        /// Die Caption, die in der Teams-BusinessMessageArea angezeigt wird
        /// </summary>
        public string Caption { get; }

        /// <summary>
        /// Optionale mehrzeilige Caption, die zusätzliche Datensatzinformationen anzuzeigen vermag.
        /// <para/>
        /// Die erweiterte Caption wird beim Hovern mit Maus oder beim Tippen in der Textbox eingeblendet
        /// </summary>
        public string MultilineCaption { get; }

        /// <summary>
        /// Der eigentliche deeplink zu dem referenzierten Datensatz
        /// </summary>
        public string RecordLink { get; }

        /// <summary>
        /// Der Standard-Anzeigebegriff für den Link.
        /// <para/>
        /// Wird dieser Begriff verwendet, dann wird die Darstellung gem. der Einstellungen im <see cref="TeamsConfiguration"/>-Object durchgeführt (z.B. ID Caption)
        /// </summary>
        public string DefaultCaption { get; }

        /// <summary>
        /// Liste mit möglichen Aktionen auf den Datensatz (z.B. anrufen, PDF versenden)
        /// </summary>
        public List<TeamsContactOptions> ContactOptions { get; }

        /// <summary>
        /// Element hält Informationen zu der Tabelle, in der sich der Datensatz befindet. 
        /// <para />
        /// Dieses Element wird verwendet um den anzuzeigenden Namen der Tabelle aufzulösen
        /// </summary>
        public TableInfo RecordTableInfo { get; }

        /// <summary>
        /// Logischer Tabellenname zur Verwendung in Teams Eigenschaften Informationen.
        /// </summary>
        public string TableLogicalName => RecordTableInfo?.LogicalName;

        /// <summary>
        /// Property gibt True zurück, wenn ein Export vorliegt und der Zweck dieses Exports im PBD-Protokoll hinterlegt werden soll.
        /// </summary>
        public bool PbdProtocolNeeded => !string.IsNullOrWhiteSpace(ExportReason);

        /// <summary>
        /// Die Id des zu verarbeitenden Datensatzes
        /// </summary>
        public object RecordId { get; }

        /// <summary>
        /// Optionale Angabe des Exportgrundes.
        /// <para /> 
        /// Wird dieser angegeben, so wird in der <see cref="TeamsBusinessMessageArea"/> ein entsprechender Hinweis eingeblendet.
        /// </summary>
        public string ExportReason { get; set; }

        /// <summary>
        /// Optionale Angabe, ob eine Drittlandsübermittlung vorliegt oder vorgesehen ist.
        /// <para />
        /// In diesem Fall muss auch das Element <see cref="TransferTargetCountry"/> angegeben werden.
        /// </summary>
        public bool TransferPlanned { get; set; }

        /// <summary>
        /// Optional zusätzlicher Bereich/Stell o.Ä an den Daten gegeben werden sollen.
        /// <para />
        /// Wird nur berücksichtigt, wenn <see cref="TransferPlanned"/> auf True gesetzt ist.
        /// </summary>
        public string TransferTarget
        {
            get
            {
                // While TransferPlanned is false this returns empty, but the stored value is kept.
                // Setting TransferPlanned later exposes whatever was assigned before.
                if (!TransferPlanned) return string.Empty;
                return _transferTarget;
            }
            set => _transferTarget = value;
        }

        /// <summary>
        /// Angabe des (oder der) Empfängerlandes.
        /// <para />
        /// Wird nur berücksichtigt, wenn <see cref="TransferPlanned"/> auf True gesetzt ist.
        /// </summary>
        public string TransferTargetCountry
        {
            get
            {
                // Same rule as TransferTarget: hidden but kept while TransferPlanned is false.
                if (!TransferPlanned) return string.Empty;
                return _transferTargetCountry;
            }
            set => _transferTargetCountry = value;
        }

        /// <summary>
        /// Optionale Mitgabe von PBD-Informationen.
        /// </summary>
        public Dictionary<string, List<string>> PbdExportDictionary { get; set; }

        /// <summary>
        /// Erstellt eine neue Instanz des <see cref="TeamsRecordInfo"/>-Objects
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="multilineCaption"></param>
        /// <param name="recordLink"></param>
        /// <param name="defaultCaption"></param>
        /// <param name="contactOptions"></param>
        /// <param name="recordTableInfo"></param>
        /// <param name="recordId"></param>
        public TeamsRecordInfo(string caption, string multilineCaption, string recordLink, string defaultCaption,
            List<TeamsContactOptions> contactOptions, TableInfo recordTableInfo, object recordId)
        {
            Caption = caption;
            MultilineCaption = multilineCaption;
            RecordLink = recordLink;
            DefaultCaption = defaultCaption;
            // The list is kept by reference and not checked for null, so callers may get null
            // here.
            ContactOptions = contactOptions;
            RecordTableInfo = recordTableInfo;
            RecordId = recordId;
        }
    }
}
