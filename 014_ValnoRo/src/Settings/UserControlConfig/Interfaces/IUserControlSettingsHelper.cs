/*
 * Ties the settings to XML nodes that are passed as plain object: WriteSettings and ReadSettings
 * take one node, ReadSettingsXml another, and the properties carry table, field, master control
 * and data sources.
 */
using System.Collections.Generic;
using ValnoRo.Settings.UserControlConfig.BusinessObjects;

namespace ValnoRo.Settings.UserControlConfig.Interfaces
{
    public interface IUserControlSettingsHelper 
    {
        void WriteSettings(object IXmlDomNode);
        void ReadSettings(object IXmlDomNode);
        void ReadSettingsXml(object xmlNode);

        string TableName { get; set; }
        string FieldName { get; }
        IEnumerable<DataSourceDefinition> DataSources { get; }
        string MasterControl { get; set; }
    }
}
