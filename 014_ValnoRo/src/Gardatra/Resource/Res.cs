using System;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

namespace Gardatra.Resource
{
    /// <summary>
    /// Helper class for retrieving string from gardatra.reshourcen
    /// </summary>
    public class Res
    {
        static private ResourceManager rm;

        [DllImport("kernel32.dll", EntryPoint = "GetUserDefaultUILanguage")]
        private static extern UInt16 GetUserDefaultUILanguage();

        [DllImport("kernel32.dll", EntryPoint = "GetUserDefaultLangID")]
        private static extern UInt16 GetUserDefaultLangID();

        static Res exemplar;
        /// <summary>
        /// Failures are swallowed, so rm may stay null; Load then returns the "ERR:" fallback.
        /// </summary>
        private Res()
        {
            try
            {
                rm = new ResourceManager(Assembly.GetExecutingAssembly().GetName().Name + ".Properties.Strings", Assembly.GetExecutingAssembly());                
            }
            catch
            {
            }
        }

        static Res Exemplar()
        {
            return exemplar ?? (exemplar = new Res());
        }

        /// <summary>
        /// Missing keys and failed lookups never throw; a failure returns "ERR:" plus the key, e.g.
        /// "ERR:Title".
        /// </summary>
        public static string Load(string res)
        {
            try
            {
                Exemplar();
                return rm.GetString(res) ?? "ERR:" + res;
            }
            catch (Exception)
            {
                return "ERR:" + res;
            }
        }

        public static ResourceManager InternResourceManager
        {
            get
            {
                // The lock covers only creation through this property; Load creates the instance
                // without locking.
                lock (typeof(Res))
                {
                    if (exemplar == null)
                        exemplar = Exemplar();
                }
                return rm;
            }
        }
        /// <summary>
        /// The per-user value wins; the machine-wide value is read only when the user value is
        /// missing or empty.
        /// </summary>
        public static string TryGetLanguageByRegistry()
        {
            string language = string.Empty;
            try
            {
                var oItem = ReadValue(Microsoft.Win32.Registry.CurrentUser, @"Software\gardatra", "Language", null);
                if (oItem != null)
                {
                    language = oItem.ToString();
                }  
            }
            catch { }
            
            // Try to get the user language from the LocalMachine registry 
            // for users with more than one admin rights
            if (string.IsNullOrEmpty(language))
            {
                try
                {
                    var oItem = ReadValue(Microsoft.Win32.Registry.LocalMachine, @"Software\gardatra", "Language", null);
                    if (oItem != null)
                    {
                        language = oItem.ToString();
                    } 
                }
                catch { }
            }
            // Unknown codes or no registry value give an empty string, which InitLanguage treats
            // as no language to set.
            return GetLanguageByCalendarId(language);
        }

        // converts the number (calendarId) to a language code to use it as thread culture
        private static string GetLanguageByCalendarId(string calendarId)
        {
            // Keys are matched as exact strings, so "0704" and "704" are different values and only
            // the first is mapped.
            switch (calendarId)
            {
                case "7":
                    return "de";
                case "1031":
                    return "de-DE";
                case "3079":
                    return "de-AT";
                case "2055":
                    return "de-CH";
                case "0704":
                    return "de-LU";
                case "0705":
                    return "de-LI";
                case "1033":
                case "9":
                    return "en";
                case "1036":
                case "12":
                    return "fr";
                case "1045":
                    return "pl-PL";
                default:
                    return string.Empty;
            }
        }


        public static string InitLanguage()
        {
            try
            {
                string loadedLanguage = TryGetLanguageByRegistry();
                // SetThreadLanguage is called only with a non-empty code, so its system-language
                // branch is never reached from here.
                if (!string.IsNullOrEmpty(loadedLanguage)) loadedLanguage = SetThreadLanguage(loadedLanguage);
                return loadedLanguage;
            }
            catch (Exception)
            {
                return "";
            }
        }



        private static string SetThreadLanguage(string language)
        {
            if (string.IsNullOrEmpty(language))
            {
                // no language found -> switch to system language
                var culture = System.Globalization.CultureInfo.GetCultureInfo(GetUserDefaultLangID());
                 
                // In the system-language branch, culture and UI culture are each switched only
                // when German; any other language leaves the thread unchanged.
                if (culture.TwoLetterISOLanguageName == "de")
                {
                    String lCode = culture.Name;
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(lCode);
                }
                var uiCulture = System.Globalization.CultureInfo.GetCultureInfo(GetUserDefaultUILanguage());
                if (uiCulture.TwoLetterISOLanguageName == "de")
                {
                    language = uiCulture.Name;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
                }
            }
            else
            {
                // set current language to required language
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(language); // nicht CurrentUICulture, denn das ist bei .Net und Windows Vista unterschiedlich
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
            }
            return language;
        }// set thread language from current culture

        /// <summary>
        /// Liest den wert einem Registry-Pfad aus
        /// Problem: in 64Bit-Welt gibt es einen Pfad auch in der 32Bit-Welt -> Ist der Wert leer bzw.
        /// kennen wir den Wert Gar nicht, gehts in die 32BIT-Welt und schauen nach
        /// 
        /// </summary>
        /// <param name="rootKey">RootKey: Registry, Registry.CurrentUser, Registry.LocalMachine</param>
        /// <param name="keyPath">String: Pfad, wie in regedit sichtbar</param>
        /// <param name="valueName">String: ValueName wie in regedit sichtbar</param>
        /// <param name="defaultValue">object: Standard-Antwort, falls Wert nicht vorhanden</param>
        /// <returns>Wert des Reg-Keys</returns>
        public static object ReadValue(Microsoft.Win32.RegistryKey rootKey, string keyPath, string valueName, object defaultValue)
        {
            object result = null;
            var r = rootKey.OpenSubKey(keyPath);
            if ((r == null) && Environment.Is64BitProcess)
            {
                // unter Windows 64 Bit suche unter 32Bit -> WOW6432Node
                Microsoft.Win32.RegistryKey lb = null;
                // key von 64 Bit nach 32Bit umbiegen
                if (rootKey == Microsoft.Win32.Registry.ClassesRoot)
                {
                    lb = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.ClassesRoot, Microsoft.Win32.RegistryView.Registry32);
                }
                else if (rootKey == Microsoft.Win32.Registry.LocalMachine)
                {
                    lb = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32);
                }
                else if (rootKey == Microsoft.Win32.Registry.CurrentUser)
                {
                    lb = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry32);
                }
                if (lb != null)
                {
                    var r2 = lb.OpenSubKey(keyPath);
                    if (r2 != null)
                    {
                        // From the 32-bit view a missing value yields an empty string, not
                        // defaultValue.
                        result = r2.GetValue(valueName, string.Empty);
                        var target = rootKey.OpenSubKey(keyPath, true);
                        if (target != null)
                        {
                            target.SetValue(valueName, result);
                        }
                    }
                }
            }
            else if (r != null)
            {
                result = r.GetValue(valueName);
            }

            // Only a null result falls back to defaultValue.
            if (result == null)
            {
                result = defaultValue;
            }
            return result;
        }
    }
}
