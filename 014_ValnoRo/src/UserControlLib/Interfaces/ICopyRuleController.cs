using System.Collections.Generic;
using ValnoRo.Campaign;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.UserControlLib.BusinessObjects;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für den CopyRuleController
    /// </summary>
    public interface ICopyRuleController
    {
        /// <summary>
        /// Gibt eine Liste der verfügabaren Tabellen zurück
        /// </summary>
        /// <returns>Liste der verfügabaren Tabellen</returns>
        IEnumerable<TableInfo> GetAvailableTables();

        /// <summary>
        /// Gibt eine Liste der CopyRules einer Tabelle zurück
        /// </summary>
        /// <param name="table">Tabelle deren CopyRules zurückgegeben werden sollen</param>
        /// <returns>Liste der CopyRules</returns>
        IEnumerable<CopyRule> GetCopyRules(TableInfo table);

        /// <summary>
        /// Gibt eine Liste der CopyRules einer Tabelle zurück
        /// </summary>
        /// <param name="tableId">Id der Tabelle deren CopyRules zurückgegeben werden sollen</param>
        /// <returns>Liste der CopyRules</returns>
        IEnumerable<CopyRule> GetCopyRules(int tableId);

        /// <summary>
        /// Gibt eine Liste der Felder zurück die mit CopyRuleDetails belegt sind
        /// </summary>
        /// <param name="table">Tabelle aus der die Felder sein sollen</param>
        /// <param name="copyRule">CopyRule aus der die CopyRuleDetails kommen</param>
        /// <returns>Liste der Felder</returns>
        IEnumerable<FieldInfo> GetFields(TableInfo table, CopyRule copyRule);

        /// <summary>
        /// Gibt eine Liste des Felder zurück die noch nicht mit CopyRuleDetails belegt sind
        /// </summary>
        /// <param name="table">Tabelle aus der die Felder sein sollen</param>
        /// <param name="copyRule">CopyRule aus der die CopyDetails kommen</param>
        /// <returns>Liste der Felder</returns>
        IEnumerable<FieldInfo> GetAllFields(TableInfo table, CopyRule copyRule);

        /// <summary>
        /// Gibt die Liste der Activities eines Campaigns zurück
        /// </summary>
        /// <param name="copyRule">CopyRule</param>
        /// <param name="campaign">Campaign</param>
        /// <returns>Liste der Activities</returns>
        IEnumerable<Activity> GetActivities(CopyRule copyRule, Campaign.Campaign campaign);

        /// <summary>
        /// Gibt den Startpunkt eines Campaigns zurück
        /// </summary>
        /// <param name="copyRule">CopyRule</param>
        /// <param name="campaign">Campaign</param>
        /// <returns>StartPunkt</returns>
        Activity GetStartActivity(CopyRule copyRule, Campaign.Campaign campaign);

        /// <summary>
        /// Gibt die Liste der Campaigns zurück in der eine CopyRule verwendet wird
        /// </summary>
        /// <param name="copyRule">CopyRule</param>
        /// <returns>Liste der Campaigns</returns>
        IEnumerable<Campaign.Campaign> GetCampaigns(CopyRule copyRule);

        /// <summary>
        /// Führt eine Adresse in einem Campaign zu
        /// </summary>
        /// <param name="copyRule">CopyRule</param>
        /// <param name="addressId">AddressId</param>
        /// <param name="adressActivityLink">AdressActivityLink</param>
        /// <param name="executeMaintenance">Sollen die Activities sofort ausgeführt werden</param>
        /// <returns>Status</returns>
        AddAddressToCampaingState AddAddressToCampaign(CopyRule copyRule, int addressId, AdressActivityLink adressActivityLink, bool executeMaintenance);

        /// <summary>
        /// Löscht eine CopyRule
        /// </summary>
        /// <param name="copyRuleToDelete">CopyRule die gelöscht werden soll</param>
        void Delete(CopyRule copyRuleToDelete);

        /// <summary>
        /// Erstellt eine neue CopyRule
        /// </summary>
        /// <param name="table">Tabelle für die eine CopyRule erstellt werden soll</param>
        /// <returns>CopyRule</returns>
        CopyRule Create(TableInfo table);
        /// <summary>
        /// Ändert den Wert einer Kopierregel.
        /// </summary>
        /// <param name="copyRule">Die zu bearbeitende Kopierregel.</param>
        /// <param name="up">Legt fest ob diese nach oben oder nach unten bewegt wird.</param>
        void ChangeSequence(CopyRule copyRule, bool up);

        /// <summary>
        /// Commiten der aktuellen Änderungen
        /// </summary>
        /// <param name="copyRule">CopyRule für die die Änderungen committed werden sollen</param>
        /// <returns>CopyRule</returns>
        CopyRule CommitChanges(CopyRule copyRule);
        
        /// <summary>
        /// Änderungen verwerfen
        /// </summary>
        /// <param name="copyRule">CopyRule deren Änderungen verwerfen werden sollen</param>
        void DiscardChanges(CopyRule copyRule);
        
        /// <summary>
        /// Hinzufügen eines neuen CopyRuleDetails
        /// </summary>
        /// <param name="copyRule">CopyRule zu der das CopyRuleDetail hinzugefügt werden soll</param>
        /// <param name="field">Feld für das das CopyRuleDetail angegeben ist</param>
        /// <returns>CopyRuleDetails</returns>
        CopyRuleDetails AddCopyRuleDetail(CopyRule copyRule, FieldInfo field);
        /// <summary>
        /// Löschen eines CopyRuleDetails
        /// </summary>
        /// <param name="copyRuleDetailsToDelete">CopyRuleDetail das gelöscht werden soll</param>
        void DeleteCopyRuleDetail(CopyRuleDetails copyRuleDetailsToDelete);

        /// <summary>
        /// Konvertiert das Format in ein neues
        /// </summary>
        /// <param name="table">Tabelle der das Format gehört</param>
        /// <param name="format">Format das konvertiert werden soll</param>
        /// <returns>Konvertiertes Format</returns>
        string ConvertDisplayToLogical(TableInfo table, string format);

        /// <summary>
        /// Konvertiert ein logisches Format in ein anzeigbares
        /// </summary>
        /// <param name="table">Tabelle der das Format gehört</param>
        /// <param name="format">Format das konvertiert werden soll</param>
        /// <returns>Konvertiertes Format</returns>
        string ConvertLogicalToDisplay(TableInfo table, string format);

        /// <summary>
        /// Führt die Copyregeln aus
        /// </summary>
        /// <param name="record">Aktuelles Objekt</param>
        /// <param name="logicalFieldName">Feld das geändert wurde</param>
        void PerformCopyRules(ICurrentViewData record, string logicalFieldName);
    }
}
