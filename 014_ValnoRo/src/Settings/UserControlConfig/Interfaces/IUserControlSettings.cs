/*
 * Per-page settings store for a user control: values are attributes or XML nodes keyed by page and
 * setting name, where the page is given either as a free string or as a ConfigPage value.
 * Attributes are set as object, string or int but read back as object, string, int or bool, so a
 * bool has no typed setter and is read from whatever was stored. Attributes, XmlNodes and Pages
 * enumerate the stored names, and Helper carries table, field and data-source context.
 */
using System.Collections.Generic;
using System.Xml;
using ValnoRo.Settings.UserControlConfig.BusinessObjects;

namespace ValnoRo.Settings.UserControlConfig.Interfaces
{
    public interface IUserControlSettings
    {
        void SetAttribute(string pageName, string settingName, object value);
        void SetAttribute(ConfigPage page, string settingName, object value);

        void SetAttribute(string pageName, string settingName, string value);
        void SetAttribute(ConfigPage page, string settingName, string value);

        void SetAttribute(string pageName, string settingName, int value);
        void SetAttribute(ConfigPage page, string settingName, int value);

        void SetXmlNode(string pageName, XmlNode node);
        void SetXmlNode(ConfigPage page, XmlNode node);

        object GetAttribute(string pageName, string settingName);
        object GetAttribute(ConfigPage page, string settingName);

        string GetAttributeAsString(string pageName, string settingName);
        string GetAttributeAsString(ConfigPage page, string settingName);

        int GetAttributeAsInt(string pageName, string settingName);
        int GetAttributeAsInt(ConfigPage page, string settingName);

        bool GetAttributeAsBoolean(string pageName, string settingName);
        bool GetAttributeAsBoolean(ConfigPage page, string settingName);

        XmlNode GetXmlNode(string pageName, string nodeName);
        XmlNode GetXmlNode(ConfigPage page, string nodeName);

        IEnumerable<string> Attributes(string page);
        IEnumerable<string> XmlNodes(string page);

        IEnumerable<string> Pages { get; }

        IUserControlSettingsHelper Helper { get; }
    }
}
