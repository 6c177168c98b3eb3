/*
 * Holds the Outlook provider options and converts them to and from an XML string with
 * XmlSerializer. The constructor's defaults are the fallback whenever loading yields nothing, and
 * both conversions swallow every exception rather than throwing.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using Microsoft.Win32;

namespace ValnoRo.MailManager.Classes.Settings.OutlookProvider
{
  [Serializable()]
  public class Settings
  {
    public bool DalyClear { get; set; }
    public int DalyIntervall { get; set; }
    public bool WatchSentFolder { get; set; }
    /// <summary>
    /// XmlSerializer omits this element when the value is true. On load the missing element leaves
    /// the constructor's true in place, so both sides must keep the same default.
    /// </summary>
    [DefaultValue(true)]
    public bool MarkMail { get; set; }
    public string CategoryName { get; set; }
    public List<string> SentFolders { get; set; }
    public string AccountDisplayName { get; set; }

    public Settings()
    {
      SentFolders = new List<string>();
      WatchSentFolder = true;
      DalyClear = true;
      DalyIntervall = 3;
      MarkMail = true;
      CategoryName = Properties.Resources.SCategoryName;
      AccountDisplayName = string.Empty;
    }

    /// <summary>
    /// Returns the XML text, or null if serialization throws, so callers must handle null.
    /// </summary>
    public string SaveToString()
    {
      string myReturn = null;
      try
      {
        System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
        using (System.IO.StringWriter x = new System.IO.StringWriter())
        {
          xmlserializer.Serialize(x, this);
          myReturn = x.ToString();
        }
      }
      catch (Exception)
      {
      };
      return myReturn;

    }
    /// <summary>
    /// Laedt die Einstellungen aus dem XMLString
    /// </summary>            
    public static Settings LoadFromString(string xmlString)
    {
      // Starts from a default instance. A null or empty string, or XML that fails to deserialize,
      // therefore returns the defaults instead of throwing.
      Settings myReturn = new Settings();
      try
      {
        if (!string.IsNullOrEmpty(xmlString))
        {
          System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
          using (System.IO.StringReader reader = new System.IO.StringReader(xmlString))
          {
            myReturn = (Settings)xmlserializer.Deserialize(reader);
          }
        }
      }
      catch (Exception)
      {
      }
      return myReturn;
    }
  }
}
