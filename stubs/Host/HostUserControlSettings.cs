// Stand-in for the CRM's settings of a view control (IUserControlSettings with its IUserControlSettingsHelper):
// each control gets its own settings, attributes and XML nodes by page, kept for the run; the helper writes them,
// with the control's table, field and master control, into the view's XML node and reads them back from it.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using ValnoRo.Settings.UserControlConfig.BusinessObjects;
    using ValnoRo.Settings.UserControlConfig.Interfaces;

    /// <summary>IUserControlSettings and IUserControlSettingsHelper of one view control (registered per resolve).</summary>
    public class HostUserControlSettings : IUserControlSettings, IUserControlSettingsHelper
    {
        private readonly Dictionary<string, Dictionary<string, object>> _attributes = new Dictionary<string, Dictionary<string, object>>();
        private readonly Dictionary<string, Dictionary<string, XmlNode>> _nodes = new Dictionary<string, Dictionary<string, XmlNode>>();

        public IEnumerable<string> Pages => _attributes.Keys.Union(_nodes.Keys).ToList();

        public IUserControlSettingsHelper Helper => this;

        public void SetAttribute(string pageName, string settingName, object value) => Page(_attributes, pageName)[settingName] = value;

        public void SetAttribute(ConfigPage page, string settingName, object value) => SetAttribute(page.ToString(), settingName, value);

        public void SetAttribute(string pageName, string settingName, string value) => SetAttribute(pageName, settingName, (object)value);

        public void SetAttribute(ConfigPage page, string settingName, string value) => SetAttribute(page.ToString(), settingName, (object)value);

        public void SetAttribute(string pageName, string settingName, int value) => SetAttribute(pageName, settingName, (object)value);

        public void SetAttribute(ConfigPage page, string settingName, int value) => SetAttribute(page.ToString(), settingName, (object)value);

        public void SetXmlNode(string pageName, XmlNode node) => Page(_nodes, pageName)[node.Name] = node;

        public void SetXmlNode(ConfigPage page, XmlNode node) => SetXmlNode(page.ToString(), node);

        /// <summary>The attribute's value; null when the page has none of that name.</summary>
        public object GetAttribute(string pageName, string settingName) => _attributes.TryGetValue(pageName, out var page) && page.TryGetValue(settingName, out var value) ? value : null;

        public object GetAttribute(ConfigPage page, string settingName) => GetAttribute(page.ToString(), settingName);

        public string GetAttributeAsString(string pageName, string settingName) => Convert.ToString(GetAttribute(pageName, settingName)) ?? "";

        public string GetAttributeAsString(ConfigPage page, string settingName) => GetAttributeAsString(page.ToString(), settingName);

        /// <summary>The attribute as a number; 0 when it is missing or is none.</summary>
        public int GetAttributeAsInt(string pageName, string settingName) => int.TryParse(GetAttributeAsString(pageName, settingName), out int value) ? value : 0;

        public int GetAttributeAsInt(ConfigPage page, string settingName) => GetAttributeAsInt(page.ToString(), settingName);

        public bool GetAttributeAsBoolean(string pageName, string settingName) =>
            bool.TryParse(GetAttributeAsString(pageName, settingName), out bool value) ? value : GetAttributeAsInt(pageName, settingName) != 0;

        public bool GetAttributeAsBoolean(ConfigPage page, string settingName) => GetAttributeAsBoolean(page.ToString(), settingName);

        public XmlNode GetXmlNode(string pageName, string nodeName) => _nodes.TryGetValue(pageName, out var page) && page.TryGetValue(nodeName, out var node) ? node : null;

        public XmlNode GetXmlNode(ConfigPage page, string nodeName) => GetXmlNode(page.ToString(), nodeName);

        public IEnumerable<string> Attributes(string page) => _attributes.TryGetValue(page, out var attributes) ? attributes.Keys.ToList() : new List<string>();

        public IEnumerable<string> XmlNodes(string page) => _nodes.TryGetValue(page, out var nodes) ? nodes.Keys.ToList() : new List<string>();

        // IUserControlSettingsHelper

        public string TableName { get; set; }

        public string FieldName => GetAttributeAsString(ConfigPage.TableAndField, "Field");

        public IEnumerable<DataSourceDefinition> DataSources => Enumerable.Empty<DataSourceDefinition>();

        public string MasterControl { get; set; }

        /// <summary>Writes the settings into the view's node: its Table and MasterControl, a Page element per page with an Attribute element per value and its XML nodes.</summary>
        public void WriteSettings(object IXmlDomNode)
        {
            var node = (XmlElement)IXmlDomNode;
            var document = node.OwnerDocument;
            node.SetAttribute("Table", TableName ?? "");
            node.SetAttribute("MasterControl", MasterControl ?? "");
            foreach (var old in node.SelectNodes("Page").Cast<XmlNode>().ToList())
            {
                node.RemoveChild(old);
            }
            foreach (string pageName in Pages)
            {
                var page = (XmlElement)node.AppendChild(document.CreateElement("Page"));
                page.SetAttribute("Name", pageName);
                foreach (string name in Attributes(pageName))
                {
                    var attribute = (XmlElement)page.AppendChild(document.CreateElement("Attribute"));
                    attribute.SetAttribute("Name", name);
                    attribute.SetAttribute("Value", GetAttributeAsString(pageName, name));
                }
                foreach (string name in XmlNodes(pageName))
                {
                    page.AppendChild(document.ImportNode(GetXmlNode(pageName, name), true));
                }
            }
        }

        /// <summary>Reads what WriteSettings wrote into the node; a node without settings leaves none.</summary>
        public void ReadSettings(object IXmlDomNode)
        {
            var node = (XmlNode)IXmlDomNode;
            _attributes.Clear();
            _nodes.Clear();
            TableName = node.Attributes?["Table"]?.Value;
            MasterControl = node.Attributes?["MasterControl"]?.Value;
            foreach (XmlNode page in node.SelectNodes("Page"))
            {
                string pageName = page.Attributes?["Name"]?.Value ?? "";
                foreach (XmlNode child in page.ChildNodes)
                {
                    if (child.Name == "Attribute")
                    {
                        SetAttribute(pageName, child.Attributes?["Name"]?.Value ?? "", child.Attributes?["Value"]?.Value);
                    }
                    else
                    {
                        SetXmlNode(pageName, child);
                    }
                }
            }
        }

        public void ReadSettingsXml(object xmlNode) => ReadSettings(xmlNode);

        private static Dictionary<string, T> Page<T>(Dictionary<string, Dictionary<string, T>> pages, string pageName)
        {
            if (!pages.TryGetValue(pageName, out var page))
            {
                pages[pageName] = page = new Dictionary<string, T>();
            }
            return page;
        }
    }
}
