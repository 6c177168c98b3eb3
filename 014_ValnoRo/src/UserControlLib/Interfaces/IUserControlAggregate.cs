using System;
using ValnoRo.UserControlLib.Classes;
using DevExpress.Data.Filtering;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für das Summenfeld
    /// </summary>
    public interface IUserControlAggregate : IUserControlBase, ISupportOleInteraction, ISupportFormat
    {
        /// <summary>
        /// Gibt an ob der Datensatz beim NavigatorClick geöffnet werden soll
        /// </summary>
        bool DisplayAsLink { get; set; }

        /// <summary>
        /// Name der Tabelle in der die Summe rückwärts bestimmt werden soll (=SummenTabelle)
        /// </summary>
        string AggregateTableName { get; set; }

        /// <summary>
        /// Name des Feldes in der SummenTabelle das als Berechnungsgrundlage dienen soll (=SummenFeld)
        /// </summary>
        string AggregateFieldName { get; set; }

        /// <summary>
        /// Name des Feldes, das als Verknüpfung zwischen zwei Tablellen dient bzw der Referenzes der beiden Tabellen
        /// </summary>
        string RelationField { get; set; }

        /// <summary>
        /// Filter der zusätzlich zum Filter der ForeignKey Beziehung greift (ist beides gefüllt dann werden beide Filter herangezogen (und Verknüpfung))
        /// </summary>
        string Filter { get; set; }
        
        /// <summary>
        /// Der Anzeigetext des Controls
        /// </summary>
        string DisplayText { get; set; }

        /// <summary>
        /// Zusätzlicher Formatierungstext für den Anzeigetext
        /// </summary>
        string AdditionalFormatText { get; set; }

        /// <summary>
        /// Die Art der Aggregierung
        /// </summary>
        Aggregate AggregateType { get; set; }

        /// <summary>
        /// String that represents the RelationRoute for the route the provider will use to find the records to calculate the result.
        /// </summary>
        string SerilizedRoute { get; set; }
    }
}
